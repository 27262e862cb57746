/*
 * Supplies the Radio mode label with key 17; the sealed class keeps nothing but this getter.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_Radio_Settings
{
    public sealed class RfModeProviderNode : IPropertyText
    {
        string IPropertyText.Text { get { return MultiLangBase<ml>.ml_string(17, "Radio mode"); } }
    }
}
