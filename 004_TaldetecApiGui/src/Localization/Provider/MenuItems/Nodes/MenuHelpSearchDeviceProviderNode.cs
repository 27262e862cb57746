using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using static Taldetec.Api.MultiLang.MultiLangBase<ml>;

namespace Taldetec.Api.Gui.Localization.Provider.MenuItems.Nodes
{
    /// <summary>
    /// Help search entry, prefixed with " - " in the same way as the other help entries.
    /// </summary>
    public sealed class MenuHelpSearchDeviceProviderNode : IPropertyToolText
    {
        string IPropertyText.Text
        {
            get
            {
                return " - " + ml_string((int)global::ml.help_search, "Search");
            }
        }
        string IPropertyToolTip.ToolTipText
        {
            get
            {
                return ml_string((int)global::ml.tooltip_help_search, "Opens device online help for search of any term.");
            }
        }
    }
}
