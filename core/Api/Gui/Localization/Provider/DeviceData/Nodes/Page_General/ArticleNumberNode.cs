/*
 * Supplies the Article number label; the explicit IPropertyText.Text getter calls ml_string anew
 * on every read.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_General
{
    public class ArticleNumberNode : IPropertyText
    {
        string IPropertyText.Text { get { return MultiLangBase<ml>.ml_string(1248, "Article number"); } }
    }
}
