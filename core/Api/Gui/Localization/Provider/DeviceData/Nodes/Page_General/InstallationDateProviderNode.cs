/*
 * Supplies the Commissioning date label with key 1197, readable only through the explicit
 * IPropertyText.Text member.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_General
{
    public sealed class InstallationDateProviderNode : IPropertyText
    {
        string IPropertyText.Text { get { return MultiLangBase<ml>.ml_string(1197, "Commissioning date"); } }
    }
}
