/*
 * Supplies the Battery warning in label, fetched through MultiLangBase<ml>.ml_string each time
 * IPropertyText.Text is read.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_General
{
    public sealed class BatteryRestTimeProviderNode : IPropertyText
    {
        string IPropertyText.Text { get { return MultiLangBase<ml>.ml_string(32, "Battery warning in"); } }
    }
}
