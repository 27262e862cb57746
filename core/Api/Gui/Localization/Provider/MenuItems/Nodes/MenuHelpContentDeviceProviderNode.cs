/*
 * Supplies the help submenu entry for contents and its tooltip, both from the Gui ml enum.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using static Taldetec.Api.MultiLang.MultiLangBase<Taldetec.Api.Gui.ml>;

namespace Taldetec.Api.Gui.Localization.Provider.MenuItems.Nodes
{
    public sealed class MenuHelpContentDeviceProviderNode : IPropertyToolText
    {
        string IPropertyText.Text
        {
            get
            {
                // The " - " prefix is added outside the lookup, so every language shows it
                // unchanged.
                return " - " + ml_string((int)ml.help_contents, "Contents");
            }
        }
        string IPropertyToolTip.ToolTipText
        {
            get
            {
                return ml_string((int)ml.tooltip_help_contents, "Opens device online help and  table of contents.");
            }
        }
    }
}
