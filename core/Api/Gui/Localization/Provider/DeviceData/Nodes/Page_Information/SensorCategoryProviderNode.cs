/*
 * Supplies the Sensor type label with key 56; SensorTypeProviderNode returns the Operating mode
 * label instead.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_Information
{
    public sealed class SensorCategoryProviderNode : IPropertyText
    {
        string IPropertyText.Text { get { return MultiLangBase<ml>.ml_string(56, "Sensor type"); } }
    }
}
