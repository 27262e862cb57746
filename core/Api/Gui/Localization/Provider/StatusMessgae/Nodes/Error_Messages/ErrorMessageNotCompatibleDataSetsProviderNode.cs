/*
 * Supplies the localized text for parameter values that cannot be written to the device, read only
 * through the explicit IPropertyText.Text property.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;


namespace Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Error_Messages
{
    /// <summary>
    /// NotCompatibleDataSets locale error properties provider node
    /// </summary>
    public sealed class ErrorMessageNotCompatibleDataSetsProviderNode : IPropertyText
    {
        #region IPropertyText Members

        /// <summary>
        /// Text message
        /// </summary>
        string IPropertyText.Text
        {
            get
            {
                // The {99} marker in the default is left in place; no Replace or Format call
                // touches the returned string.
                return MultiLangBase<ml>.ml_string(mlnr.ml_g_DataSetsNotCompatible, "The parameter values can not be written to the device.{99}Please readout the device again and repeat the process.");
            }
        }

        #endregion IPropertyText Members
    }
}
