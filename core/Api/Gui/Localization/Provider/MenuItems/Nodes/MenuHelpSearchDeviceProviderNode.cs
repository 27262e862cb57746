/*
 * Supplies the help search submenu entry and a tooltip from a separate Gui ml id. The entry uses
 * the same " - " prefix as the contents and index entries.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using static Taldetec.Api.MultiLang.MultiLangBase<Taldetec.Api.Gui.ml>;

namespace Taldetec.Api.Gui.Localization.Provider.MenuItems.Nodes
{
    public sealed class MenuHelpSearchDeviceProviderNode : IPropertyToolText
    {
        string IPropertyText.Text
        {
            get
            {
                return " - " + ml_string((int)ml.help_search, "Search");
            }
        }
        string IPropertyToolTip.ToolTipText
        {
            get
            {
                return ml_string((int)ml.tooltip_help_search, "Opens device online help for search of any term.");
            }
        }
    }
}
