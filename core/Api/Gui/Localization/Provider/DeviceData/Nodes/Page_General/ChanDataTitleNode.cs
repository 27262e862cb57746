/*
 * Supplies the Data for logical device label; DataForModuleMeterTitleNode uses the same key 107
 * and the same text.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_General
{
    public class ChanDataTitleNode : IPropertyText
    {
        string IPropertyText.Text { get { return MultiLangBase<ml>.ml_string(107, "Data for logical device"); } }
    }
}
