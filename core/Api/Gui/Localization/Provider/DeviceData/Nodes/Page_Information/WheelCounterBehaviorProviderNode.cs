/*
 * Supplies the Continuous counting (without zeroing) label; key 71 is looked up on every read of
 * IPropertyText.Text.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_Information
{
    public sealed class WheelCounterBehaviorProviderNode : IPropertyText
    {
        string IPropertyText.Text { get { return MultiLangBase<ml>.ml_string(71, "Continuous counting (without zeroing)"); } }
    }
}
