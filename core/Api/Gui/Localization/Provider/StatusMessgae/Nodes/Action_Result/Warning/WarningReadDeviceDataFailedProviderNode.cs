/*
 * Supplies the localized warning text for a failed read of device data through the explicit
 * IPropertyText.Text property.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;


namespace Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Action_Result.Warning
{
    /// <summary>
    /// ReadDeviceData failed warning properties provider node
    /// </summary>
    public sealed class WarningReadDeviceDataFailedProviderNode : IPropertyText
    {
        #region IPropertyText Members

        /// <summary>
        /// Text message
        /// </summary>
        string IPropertyText.Text
        {
            get
            {
                // Nothing is cached or formatted: each read calls ml_string again and returns its
                // result unchanged.
                return MultiLangBase<ml>.ml_string(mlnr.ml_g_ReadingDeviceDataFailed, "Reading the device data failed");
            }
        }

        #endregion IPropertyText Members
    }
}
