/*
 * Supplies the help index submenu entry and a tooltip from its own Gui ml id. The entry is
 * prefixed with " - " outside the translated part.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using static Taldetec.Api.MultiLang.MultiLangBase<Taldetec.Api.Gui.ml>;

namespace Taldetec.Api.Gui.Localization.Provider.MenuItems.Nodes
{
    public sealed class MenuHelpIndexDeviceProviderNode : IPropertyToolText
    {
        string IPropertyText.Text
        {
            get
            {
                return " - " + ml_string((int)ml.help_index, "Index");
            }
        }
        string IPropertyToolTip.ToolTipText
        {
            get
            {
                return ml_string((int)ml.tooltip_help_index, "Opens device online help and index directory.");
            }
        }
    }
}
