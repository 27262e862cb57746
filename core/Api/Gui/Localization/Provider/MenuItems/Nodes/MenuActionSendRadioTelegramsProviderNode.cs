/*
 * Supplies the installation-telegram menu text and a tooltip built from the same Gui ml lookup
 * with the '&' marker removed.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using static Taldetec.Api.MultiLang.MultiLangBase<Taldetec.Api.Gui.ml>;

namespace Taldetec.Api.Gui.Localization.Provider.MenuItems.Nodes
{
    public sealed class MenuActionSendRadioTelegramsProviderNode : IPropertyToolText
    {
        string IPropertyText.Text
        {
            get
            {
                return ml_string((int)ml.menu_send_installation_telegrams, "&Send installation telegrams");
            }
        }
        string IPropertyToolTip.ToolTipText
        {
            get
            {
                var retVal = ml_string((int)ml.menu_send_installation_telegrams, "&Send installation telegrams");
                // Replace strips every '&', so "&Send installation telegrams" becomes "Send
                // installation telegrams".
                retVal = retVal.Replace("&", "");

                return retVal;
            }
        }
    }
}
