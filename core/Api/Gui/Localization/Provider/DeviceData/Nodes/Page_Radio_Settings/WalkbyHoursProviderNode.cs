/*
 * Supplies the walk-by: Transmission period label with key 68, looked up on each read of
 * IPropertyText.Text.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_Radio_Settings
{
    public sealed class WalkbyHoursProviderNode : IPropertyText
    {
        string IPropertyText.Text { get { return MultiLangBase<ml>.ml_string(68, "walk-by: Transmission period"); } }
    }
}
