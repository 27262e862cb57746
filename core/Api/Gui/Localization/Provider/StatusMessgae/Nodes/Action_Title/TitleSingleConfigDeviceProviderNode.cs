/*
 * Supplies the localized title for setting parameters on a single metering device through the
 * explicit IPropertyText.Text property.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;


namespace Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Action_Title
{
    /// <summary>
    /// ConfigDevice locale action properties provider node
    /// </summary>
    public sealed class TitleSingleConfigDeviceProviderNode : IPropertyText
    {
        #region IPropertyText Members

        /// <summary>
        /// Text message
        /// </summary>
        string IPropertyText.Text
        {
            get
            {
                // Returns the ml_string result directly on every read. Nothing here caches, trims
                // or formats it.
                return MultiLangBase<ml>.ml_string(mlnr.ml_fonr_ConfigDevice, "Set parameters for metering device");
            }
        }

        #endregion IPropertyText Members
    }
}
