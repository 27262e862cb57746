/*
 * Supplies the Actions menu text from the Api ml enum; the tooltip is empty.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using static Taldetec.Api.MultiLang.MultiLangBase<Taldetec.Api.ml>;

namespace Taldetec.Api.Gui.Localization.Provider.MenuItems.Nodes
{
    public sealed class MenuActionProviderNode : IPropertyToolText
    {
        string IPropertyText.Text
        {
            get
            {
                return ml_string((int)ml.menu_actions, "&Actions");
            }
        }
        string IPropertyToolTip.ToolTipText
        {
            get
            {
                // Returns an empty string rather than null, so callers of the tooltip never
                // receive null.
                return string.Empty;
            }
        }
    }
}
