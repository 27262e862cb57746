/*
 * Supplies the localized text for differing device and computer dates. Unlike most nodes here,
 * Text is public and can be read without an IPropertyText cast.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;


namespace Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Error_Messages
{
    /// <summary>
    /// DateMismatch locale error properties provider node
    /// </summary>
    public sealed class ErrorMessageDateMismatch : IPropertyText
    {
        #region IPropertyText Members

        /// <summary>
        /// Text message
        /// </summary>
        public string Text
        {
            get
            {
                // The {99} marker in the default is returned as is; nothing here replaces or
                // formats it.
                return MultiLangBase<ml>.ml_string(mlnr.ml_g_DevDatCmpTime, "Device and computer dates are different - one of them is incorrect! {99}Correct the error and repeat the process.");
            }
        }

        #endregion IPropertyText Members
    }
}
