/*
 * Supplies the localized action title for resetting the error status, read through the explicit
 * IPropertyText.Text property.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;


namespace Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Action_Title
{
    /// <summary>
    /// ClearErrors locale action properties provider node
    /// </summary>
    public sealed class TitleClearErrorsProviderNode : IPropertyText
    {
        #region IPropertyText Members

        /// <summary>
        /// Text message
        /// </summary>
        string IPropertyText.Text
        {
            get
            {
                // The title is returned exactly as ml_string gives it. Unlike the read-data title,
                // no characters are stripped.
                string action = MultiLangBase<ml>.ml_string(mlnr.ml_g_ResetErrorFlags, "Reset error status");

                return action;
            }
        }

        #endregion IPropertyText Members
    }
}
