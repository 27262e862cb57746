/*
 * Supplies the walk-by: Transmission delay label with key 67, one of four walk-by nodes using keys
 * 67 to 70.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_Radio_Settings
{
    public sealed class WalkbyDelayDaysProviderNode : IPropertyText
    {
        string IPropertyText.Text { get { return MultiLangBase<ml>.ml_string(67, "walk-by: Transmission delay"); } }
    }
}
