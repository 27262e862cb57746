/*
 * Supplies the Device date label; Text is an explicit interface member, so callers must hold an
 * IPropertyText.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_General
{
    public sealed class DeviceDateProviderNode : IPropertyText
    {
        string IPropertyText.Text { get { return MultiLangBase<ml>.ml_string(36, "Device date"); } }
    }
}
