/*
 * Supplies the Installation location label; each read of IPropertyText.Text runs the ml_string
 * lookup with key 52.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_General
{
    public sealed class InstallationLocationProviderNode : IPropertyText
    {
        string IPropertyText.Text { get { return MultiLangBase<ml>.ml_string(52, "Installation location"); } }
    }
}
