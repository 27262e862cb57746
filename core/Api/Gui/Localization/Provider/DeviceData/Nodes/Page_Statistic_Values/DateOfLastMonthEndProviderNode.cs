/*
 * Supplies the Last month change at label with key 1189; DataStatisticValuesSummaryProviderNode
 * exposes it as DateOfLastMonthEnd.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_Statistic_Values
{
    public sealed class DateOfLastMonthEndProviderNode : IPropertyText
    {
        string IPropertyText.Text { get { return MultiLangBase<ml>.ml_string(1189, "Last month change at"); } }
    }
}
