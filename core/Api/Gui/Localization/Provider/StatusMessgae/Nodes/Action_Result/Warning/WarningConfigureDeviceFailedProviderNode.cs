/*
 * Supplies the localized warning text for failed configuring of device data, read only through the
 * explicit IPropertyText.Text property.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;


namespace Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Action_Result.Warning
{
    /// <summary>
    /// ConfigDevice failed warning properties provider node
    /// </summary>
    public sealed class WarningConfigureDeviceFailedProviderNode : IPropertyText
    {
        #region IPropertyText Members

        /// <summary>
        /// Text message
        /// </summary>
        string IPropertyText.Text
        {
            get
            {
                // The key and the default text are passed together. The result is fetched again on
                // each read and returned unformatted.
                return MultiLangBase<ml>.ml_string(mlnr.ml_g_ReadingConfigurationDataFailedMsg, "Configuring the device data failed!");
            }
        }

        #endregion IPropertyText Members
    }
}
