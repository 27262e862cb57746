/*
 * Supplies the localized text for an internal program error through the explicit
 * IPropertyText.Text property.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;


namespace Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Error_Messages
{
    /// <summary>
    /// InternalError locale error properties provider node
    /// </summary>
    public sealed class ErrorMessageInternalErrorProviderNode : IPropertyText
    {
        #region IPropertyText Members

        /// <summary>
        /// Text message
        /// </summary>
        string IPropertyText.Text
        {
            get
            {
                // Both the {99} and "(@1)" markers in the default pass through untouched. Unlike
                // the verification node, no Replace call strips "(@1)" here.
                return MultiLangBase<ml>.ml_string(mlnr.ml_g_ProgramError, "Sorry, an internal error has occurred.{99}The application is no longer stable. Please repeat the current action, restart the software or contact technical support. (@1)");
            }
        }

        #endregion IPropertyText Members
    }
}
