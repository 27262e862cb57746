/*
 * Supplies the localized warning text for a failed reset of the meter's error status through the
 * explicit IPropertyText.Text property.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;


namespace Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Action_Result.Warning
{
    /// <summary>
    /// ClearErrors failed warning properties provider node
    /// </summary>
    public sealed class WarningClearErrorsFailedProviderNode : IPropertyText
    {
        #region IPropertyText Members

        /// <summary>
        /// Text message
        /// </summary>
        string IPropertyText.Text
        {
            get
            {
                // The text is returned as is, with no String.Format call, so braces in it need no
                // escaping.
                return MultiLangBase<ml>.ml_string(mlnr.ml_g_ClearErrosFailed, "Reset of the error status failed!");
            }
        }

        #endregion IPropertyText Members
    }
}
