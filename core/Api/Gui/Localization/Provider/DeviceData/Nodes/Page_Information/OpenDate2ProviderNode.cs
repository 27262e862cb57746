/*
 * Supplies the label for the second device opening date with key 1205, between the OpenDate1 and
 * OpenDate3 nodes.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_Information
{
    public sealed class OpenDate2ProviderNode : IPropertyText
    {
        string IPropertyText.Text { get { return MultiLangBase<ml>.ml_string(1205, "Date device opened for 2nd time"); } }
    }
}
