/*
 * Supplies the Radio system label with key 55, fetched through ml_string each time
 * IPropertyText.Text is read.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_Radio_Settings
{
    public sealed class RfSystemProviderNode : IPropertyText
    {
        string IPropertyText.Text { get { return MultiLangBase<ml>.ml_string(55, "Radio system"); } }
    }
}
