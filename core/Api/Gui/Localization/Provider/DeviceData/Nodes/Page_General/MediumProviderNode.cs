/*
 * Supplies the Medium label, looked up with key 54 on every read of IPropertyText.Text.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_General
{
    public sealed class MediumProviderNode : IPropertyText
    {
        string IPropertyText.Text { get { return MultiLangBase<ml>.ml_string(54, "Medium"); } }
    }
}
