/*
 * Supplies the Radio telegrams encrypted label with key 30, fetched on each read of
 * IPropertyText.Text.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_Radio_Settings
{
    public sealed class AesCodingAllowedProviderNode : IPropertyText
    {
        string IPropertyText.Text { get { return MultiLangBase<ml>.ml_string(30, "Radio telegrams encrypted"); } }
    }
}
