/*
 * Supplies the localized warning text for a failed send of installation telegrams through the
 * explicit IPropertyText.Text property.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;


namespace Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Action_Result.Warning
{
    /// <summary>
    /// SendRadioTelegramms failed warning properties provider node
    /// </summary>
    public sealed class WarningSendRadioTelegramsFailedProviderNode : IPropertyText
    {
        #region IPropertyText Members

        /// <summary>
        /// Text message
        /// </summary>
        string IPropertyText.Text
        {
            get
            {
                // Text is implemented explicitly, so code holding the concrete class must cast to
                // IPropertyText to read this message.
                return MultiLangBase<ml>.ml_string(mlnr.ml_g_RadioTelegramError, "Sending of installation telegrams failed!");
            }
        }

        #endregion IPropertyText Members
    }
}
