/*
 * Supplies the localized text for failed verification of parameter values, with the " (@1)" marker
 * removed, through the explicit IPropertyText.Text property.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;
using System;


namespace Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Error_Messages
{
    /// <summary>
    /// VerifyData failed locale error properties provider node
    /// </summary>
    public sealed class ErrorMessageCompareWasNotOkProviderNode : IPropertyText
    {
        #region IPropertyText Members

        /// <summary>
        /// Text message
        /// </summary>
        string IPropertyText.Text
        {
            get
            {
                // Replace removes " (@1)" together with its leading space, so the default ends in
                // "Please try again.". A translation without that space before the marker keeps
                // the marker.
                return MultiLangBase<ml>.ml_string(mlnr.ml_g_VerifyAfterWriteIntoDeviceFailed, "Verification of parameter values failed! The operation could not be completed successfully. Please try again (@1).").Replace(" (@1)", String.Empty);
            }
        }

        #endregion IPropertyText Members
    }
}
