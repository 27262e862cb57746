/*
 * Supplies the localized text for a cancelled process through the explicit IPropertyText.Text
 * property.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;


namespace Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Error_Messages
{
    /// <summary>
    /// ProcessAborted locale error properties provider node
    /// </summary>
    public sealed class ErrorMessageProcessAbortedProviderNode : IPropertyText
    {
        #region IPropertyText Members

        /// <summary>
        /// Text message
        /// </summary>
        string IPropertyText.Text
        {
            get
            {
                // The "(@1)" marker in the default is kept; nothing here strips it or fills it in.
                return MultiLangBase<ml>.ml_string(mlnr.ml_g_ProcessCanceled, "The process is cancelled. (@1)");
            }
        }

        #endregion IPropertyText Members
    }
}
