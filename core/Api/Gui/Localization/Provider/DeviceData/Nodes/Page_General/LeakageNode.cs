/*
 * Supplies the Leakage detection label, fetched with key 1254 each time IPropertyText.Text is
 * read.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_General
{
    public class LeakageNode : IPropertyText
    {
        string IPropertyText.Text { get { return MultiLangBase<ml>.ml_string(1254, "Leakage detection"); } }
    }
}
