/*
 * Supplies the Summer metering behaviour label; the getter runs the ml_string lookup with key 62
 * on each read.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_Information
{
    public sealed class SummerMonthProviderNode : IPropertyText
    {
        string IPropertyText.Text { get { return MultiLangBase<ml>.ml_string(62, "Summer metering behaviour"); } }
    }
}
