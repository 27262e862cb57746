/*
 * Supplies the Display battery warning label with key 63, reachable only via the explicit
 * IPropertyText.Text member.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_Information
{
    public sealed class SuppressBatteryWarningProviderNode : IPropertyText
    {
        string IPropertyText.Text { get { return MultiLangBase<ml>.ml_string(63, "Display battery warning"); } }
    }
}
