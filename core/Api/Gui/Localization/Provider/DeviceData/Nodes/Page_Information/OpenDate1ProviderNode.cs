/*
 * Supplies the label for the first device opening date; keys 1204 to 1206 serve the three OpenDate
 * nodes in order.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_Information
{
    public sealed class OpenDate1ProviderNode : IPropertyText
    {
        string IPropertyText.Text { get { return MultiLangBase<ml>.ml_string(1204, "Date device opened for 1st time"); } }
    }
}
