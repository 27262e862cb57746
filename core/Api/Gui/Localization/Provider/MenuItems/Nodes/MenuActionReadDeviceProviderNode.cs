/*
 * Supplies the readout menu text and its tooltip from two different ids in the Api ml enum. The
 * tooltip wording is therefore not derived from the menu text and needs no '&' removal.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using static Taldetec.Api.MultiLang.MultiLangBase<Taldetec.Api.ml>;

namespace Taldetec.Api.Gui.Localization.Provider.MenuItems.Nodes
{
    public sealed class MenuActionReadDeviceProviderNode : IPropertyToolText
    {
        string IPropertyText.Text
        {
            get
            {
                return ml_string((int)ml.menu_show_current_data, "&Readout...");
            }
        }
        string IPropertyToolTip.ToolTipText
        {
            get
            {
                return ml_string((int)ml.message_188, "Readout device data");
            }
        }
    }
}
