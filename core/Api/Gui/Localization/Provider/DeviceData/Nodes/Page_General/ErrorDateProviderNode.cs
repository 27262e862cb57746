/*
 * Supplies the Error date label, fetched again through ml_string on each read of the explicit
 * IPropertyText.Text.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_General
{
    public sealed class ErrorDateProviderNode : IPropertyText
    {
        string IPropertyText.Text { get { return MultiLangBase<ml>.ml_string(46, "Error date"); } }
    }
}
