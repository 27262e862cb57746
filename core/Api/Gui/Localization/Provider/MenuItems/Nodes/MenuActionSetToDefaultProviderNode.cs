/*
 * Supplies the default-parameters menu text and reuses the same Gui ml entry for its tooltip,
 * minus the '&' marker.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using static Taldetec.Api.MultiLang.MultiLangBase<Taldetec.Api.Gui.ml>;

namespace Taldetec.Api.Gui.Localization.Provider.MenuItems.Nodes
{
    public sealed class MenuActionSetToDefaultProviderNode : IPropertyToolText
    {
        string IPropertyText.Text
        {
            get
            {
                return ml_string((int)ml.menu_configure_default_parameters, "&Configure default parameters");
            }
        }
        string IPropertyToolTip.ToolTipText
        {
            get
            {
                var retVal = ml_string((int)ml.menu_configure_default_parameters, "&Configure default parameters");
                // "&Configure default parameters" turns into "Configure default parameters". A
                // doubled "&&" would vanish as well, since every ampersand is removed.
                retVal = retVal.Replace("&", "");

                return retVal;
            }
        }
    }
}
