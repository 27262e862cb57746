/*
 * Supplies Meter reading on {0}, a format string whose placeholder the caller must fill, for
 * example with string.Format.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_Statistic_Values
{
    public sealed class StatisticValueMonthProviderNode : IPropertyText
    {
        string IPropertyText.Text { get { return MultiLangBase<ml>.ml_string(34, "Meter reading on {0}"); } }
    }
}
