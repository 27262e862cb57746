/*
 * Supplies the Devicename / -password label; the class is sealed and keeps no state beyond its
 * getter.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_Information
{
    public sealed class DeviceNameProviderNode : IPropertyText
    {
        string IPropertyText.Text { get { return MultiLangBase<ml>.ml_string(562, "Devicename / -password"); } }
    }
}
