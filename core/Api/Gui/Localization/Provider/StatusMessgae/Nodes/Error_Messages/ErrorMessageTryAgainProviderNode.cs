/*
 * Supplies the localized request to repeat the process, read only through the explicit
 * IPropertyText.Text property.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;


namespace Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Error_Messages
{
    /// <summary>
    /// TryAgain locale error properties provider node
    /// </summary>
    public sealed class ErrorMessageTryAgainProviderNode : IPropertyText
    {
        #region IPropertyText Members

        /// <summary>
        /// Text message
        /// </summary>
        string IPropertyText.Text
        {
            get
            {
                // The "(@1)" marker stays in the returned text, since no Replace or Format call is
                // applied.
                return MultiLangBase<ml>.ml_string(mlnr.ml_g_Retry, "Please repeat the process. (@1)");
            }
        }

        #endregion IPropertyText Members
    }
}
