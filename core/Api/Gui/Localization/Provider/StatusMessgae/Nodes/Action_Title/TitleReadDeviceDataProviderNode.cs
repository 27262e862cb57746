/*
 * Supplies the localized title for reading out a metering device, read through the explicit
 * IPropertyText.Text property.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;


namespace Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Action_Title
{
    /// <summary>
    /// ReadDataFromDevice locale action properties provider node
    /// </summary>
    public sealed class TitleReadDeviceDataProviderNode : IPropertyText
    {
        #region IPropertyText Members

        /// <summary>
        /// Text message
        /// </summary>
        string IPropertyText.Text
        {
            get
            {
                string action = MultiLangBase<ml>.ml_string(mlnr.ml_g_DeviceReadmoutIDeviceTest, "Readout metering device:");

                // Removes every colon, not only a trailing one. The default "Readout metering
                // device:" becomes "Readout metering device".
                return action.Replace(":", "");
            }
        }

        #endregion IPropertyText Members
    }
}
