/*
 * Supplies the localized title for the multi-device copy or clone action through the explicit
 * IPropertyText.Text property.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;


namespace Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Action_Title
{
    /// <summary>
    /// MultiConfig locale action properties provider node
    /// </summary>
    public sealed class TitleMultiConfigDeviceProviderNode : IPropertyText
    {
        #region IPropertyText Members

        /// <summary>
        /// Text message
        /// </summary>
        string IPropertyText.Text
        {
            get
            {
                // The ml_string result is returned directly, with no trimming, replacing or
                // formatting.
                return MultiLangBase<ml>.ml_string(mlnr.ml_g_MultiDeviceCloneTitle, "Device copy / clone");
            }
        }

        #endregion IPropertyText Members
    }
}
