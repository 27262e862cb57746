/*
 * Supplies the Operating mode label with key 1208; each read of IPropertyText.Text calls ml_string
 * again.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_Information
{
    public sealed class SensorTypeProviderNode : IPropertyText
    {
        string IPropertyText.Text { get { return MultiLangBase<ml>.ml_string(1208, "Operating mode"); } }
    }
}
