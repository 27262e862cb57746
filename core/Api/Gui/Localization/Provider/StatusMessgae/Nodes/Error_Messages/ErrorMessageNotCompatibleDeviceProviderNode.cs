/*
 * Supplies the localized text for a device mask whose device does not match the active metering
 * device, through the explicit IPropertyText.Text property.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;


namespace Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Error_Messages
{
    /// <summary>
    /// NotCompatibleDevice locale error properties provider node
    /// </summary>
    public sealed class ErrorMessageNotCompatibleDeviceProviderNode : IPropertyText
    {
        #region IPropertyText Members

        /// <summary>
        /// Text message
        /// </summary>
        string IPropertyText.Text
        {
            get
            {
                // The text is returned as ml_string yields it, with the {99} marker between its
                // two sentences left untouched.
                return MultiLangBase<ml>.ml_string(mlnr.ml_g_DeviceMaskNotMatchingDevice, "The device used with the device mask is not compatible with the active metering device!{99}Please readout the active metering device again and repeat the process.");
            }
        }

        #endregion IPropertyText Members
    }
}
