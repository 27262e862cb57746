/*
 * Supplies the Current flow rate label, looked up with key 1047 each time IPropertyText.Text is
 * read.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_Information
{
    public class CurrentFlowNode : IPropertyText
    {
        string IPropertyText.Text { get { return MultiLangBase<ml>.ml_string(1047, "Current flow rate"); } }
    }
}
