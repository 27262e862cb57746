/*
 * Supplies a menu entry text and a tooltip, both from the same id in the Gui ml enum. The tooltip
 * drops every '&' marker from that text.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using static Taldetec.Api.MultiLang.MultiLangBase<Taldetec.Api.Gui.ml>;

namespace Taldetec.Api.Gui.Localization.Provider.MenuItems.Nodes
{
    public sealed class MenuActionClearErrorsProviderNode : IPropertyToolText
    {
        string IPropertyText.Text
        {
            get
            {
                return ml_string((int)ml.menu_reset_error_status, "Reset &error status");
            }
        }
        string IPropertyToolTip.ToolTipText
        {
            get
            {
                var retVal = ml_string((int)ml.menu_reset_error_status, "Reset &error status");
                // For example, "Reset &error status" becomes "Reset error status".
                retVal = retVal.Replace("&", "");

                return retVal;
            }
        }
    }
}
