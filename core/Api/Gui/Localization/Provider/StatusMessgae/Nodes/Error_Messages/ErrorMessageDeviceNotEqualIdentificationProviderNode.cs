/*
 * Supplies the localized text saying identification failed and the device must be read out again,
 * through the explicit IPropertyText.Text property.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;


namespace Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Error_Messages
{
    /// <summary>
    /// DeviceNotEqualIdentification locale error properties provider node
    /// </summary>
    public sealed class ErrorMessageDeviceNotEqualIdentificationProviderNode : IPropertyText
    {
        #region IPropertyText Members

        /// <summary>
        /// Text message
        /// </summary>
        string IPropertyText.Text
        {
            get
            {
                // Each read calls ml_string with the key and default text and returns the result
                // without any post-processing.
                return MultiLangBase<ml>.ml_string(mlnr.ml_g_IdentificationError, "Identification has failed! Please readout the device again and repeat the process.");
            }
        }

        #endregion IPropertyText Members
    }
}
