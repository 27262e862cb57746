/*
 * Supplies the Error code label; the sealed class holds no state, only the lookup in its getter.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_General
{
    public sealed class ErrorCodeProviderNode : IPropertyText
    {
        string IPropertyText.Text { get { return MultiLangBase<ml>.ml_string(45, "Error code"); } }
    }
}
