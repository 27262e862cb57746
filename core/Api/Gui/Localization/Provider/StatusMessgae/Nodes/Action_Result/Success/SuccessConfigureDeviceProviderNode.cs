/*
 * Supplies the localized success text for a completed meter configuration, reachable only through
 * the explicit IPropertyText.Text property.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;


namespace Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Action_Result.Success
{
    /// <summary>
    /// ConfigureDevice success properties provider node
    /// </summary>
    public sealed class SuccessConfigureDeviceProviderNode : IPropertyText
    {
        #region IPropertyText Members

        /// <summary>
        /// Text message
        /// </summary>
        string IPropertyText.Text
        {
            get
            {
                // ml_string runs on every read and nothing is cached here. The result is returned
                // without any formatting.
                return MultiLangBase<ml>.ml_string(mlnr.ml_g_MeterReconfigured, "The meter has been configured successfully.");
            }
        }

        #endregion IPropertyText Members
    }
}
