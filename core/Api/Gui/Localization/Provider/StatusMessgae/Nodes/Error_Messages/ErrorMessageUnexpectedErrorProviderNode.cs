/*
 * Supplies the localized text for an unexpected error that failed the process, through the
 * explicit IPropertyText.Text property.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;


namespace Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Error_Messages
{
    /// <summary>
    /// UnexpectedError locale error properties provider node
    /// </summary>
    public sealed class ErrorMessageUnexpectedErrorProviderNode : IPropertyText
    {
        #region IPropertyText Members

        /// <summary>
        /// Text message
        /// </summary>
        string IPropertyText.Text
        {
            get
            {
                // ml_string gets the key and default text on every read, and its result is
                // returned without caching, trimming or formatting.
                return MultiLangBase<ml>.ml_string(mlnr.ml_g_UnexpectedError, "An unexpected error has occurred. The process has failed! Please readout the device again and repeat the process.");
            }
        }

        #endregion IPropertyText Members
    }
}
