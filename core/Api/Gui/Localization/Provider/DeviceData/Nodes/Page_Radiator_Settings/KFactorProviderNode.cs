/*
 * Supplies the K level label with key 47, fetched through ml_string each time IPropertyText.Text
 * is read.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_Radiator_Settings
{
    public sealed class KFactorProviderNode : IPropertyText
    {
        string IPropertyText.Text { get { return MultiLangBase<ml>.ml_string(47, "K level"); } }
    }
}
