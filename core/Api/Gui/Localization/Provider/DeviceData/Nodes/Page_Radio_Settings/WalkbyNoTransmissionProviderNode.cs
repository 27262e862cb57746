/*
 * Supplies the walk-by: Transmission-free days label with key 70, reachable only through the
 * explicit IPropertyText.Text member.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_Radio_Settings
{
    public sealed class WalkbyNoTransmissionProviderNode : IPropertyText
    {
        string IPropertyText.Text { get { return MultiLangBase<ml>.ml_string(70, "walk-by: Transmission-free days"); } }
    }
}
