/*
 * Supplies the localized text for a device that gives no expected response, read only through the
 * explicit IPropertyText.Text property.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;


namespace Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Error_Messages
{
    /// <summary>
    /// NotExptectedAnswer locale error properties provider node
    /// </summary>
    public sealed class ErrorMessageNotExpectedAnswerProviderNode : IPropertyText
    {
        #region IPropertyText Members

        /// <summary>
        /// Text message
        /// </summary>
        string IPropertyText.Text
        {
            get
            {
                // Each read calls ml_string afresh and returns the result unchanged. The default
                // contains no markers or placeholders.
                return MultiLangBase<ml>.ml_string(mlnr.ml_g_NotExpectedAnswer, "The device is not responding. Please check device name and device password and try again.");
            }
        }

        #endregion IPropertyText Members
    }
}
