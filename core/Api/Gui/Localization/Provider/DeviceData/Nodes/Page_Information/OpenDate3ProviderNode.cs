/*
 * Supplies the label for the third device opening date with key 1206, read only through
 * IPropertyText.Text.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_Information
{
    public sealed class OpenDate3ProviderNode : IPropertyText
    {
        string IPropertyText.Text { get { return MultiLangBase<ml>.ml_string(1206, "Date device opened for 3rd time"); } }
    }
}
