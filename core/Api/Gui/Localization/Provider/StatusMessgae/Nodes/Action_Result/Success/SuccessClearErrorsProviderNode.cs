/*
 * Supplies the localized text for a successful reset of the meter's error status through the
 * explicit IPropertyText.Text property.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;
using System;


namespace Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Action_Result.Success
{
    /// <summary>
    /// ClearErrors success properties provider node
    /// </summary>
    public sealed class SuccessClearErrorsProviderNode : IPropertyText
    {
        #region IPropertyText Members

        /// <summary>
        /// Text message
        /// </summary>
        string IPropertyText.Text
        {
            get
            {
                string message = MultiLangBase<ml>.ml_string(mlnr.ml_g_ClearErrorsDone, "The error status in the meter has been reset successfully.");

                // Format puts a line break at each {0}. The default text has none, so it comes
                // back unchanged. Any other placeholder index or unpaired brace makes Format throw
                // a FormatException.
                return String.Format(message, Environment.NewLine);
            }
        }

        #endregion IPropertyText Members
    }
}
