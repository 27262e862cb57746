/*
 * Supplies the localized text for an unsupported device type through the explicit
 * IPropertyText.Text property.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;


namespace Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Error_Messages
{
    /// <summary>
    /// NotSupportedDevice locale error properties provider node
    /// </summary>
    public sealed class ErrorMessageNotSupportedDeviceProviderNode : IPropertyText
    {
        #region IPropertyText Members

        /// <summary>
        /// Text message
        /// </summary>
        string IPropertyText.Text
        {
            get
            {
                // The key and default text go to ml_string on every read, and its result is passed
                // back without caching or post-processing.
                return MultiLangBase<ml>.ml_string(mlnr.ml_g_UnsupportedDevice, "The current device type is not supported! Please use a different device.");
            }
        }

        #endregion IPropertyText Members
    }
}
