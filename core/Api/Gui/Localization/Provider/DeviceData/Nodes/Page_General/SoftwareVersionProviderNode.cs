/*
 * Supplies the Software version label, fetched with key 61 whenever the explicit
 * IPropertyText.Text is read.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_General
{
    public sealed class SoftwareVersionProviderNode : IPropertyText
    {
        string IPropertyText.Text { get { return MultiLangBase<ml>.ml_string(61, "Software version"); } }
    }
}
