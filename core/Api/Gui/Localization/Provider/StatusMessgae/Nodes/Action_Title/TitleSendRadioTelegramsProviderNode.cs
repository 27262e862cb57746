/*
 * Supplies the localized title for the send-installation-telegrams action through the explicit
 * IPropertyText.Text property.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;


namespace Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Action_Title
{
    /// <summary>
    /// SendRadioTelegrams locale action properties provider node
    /// </summary>
    public sealed class TitleSendRadioTelegramsProviderNode : IPropertyText
    {
        #region IPropertyText Members

        /// <summary>
        /// Text message
        /// </summary>
        string IPropertyText.Text
        {
            get
            {
                // ml_string is called on every read and its result goes back unchanged. No
                // stripping or formatting is applied here.
                string action = MultiLangBase<ml>.ml_string(mlnr.ml_g_SendRadioTelegram, "Send installation telegrams");

                return action;
            }
        }

        #endregion IPropertyText Members
    }
}
