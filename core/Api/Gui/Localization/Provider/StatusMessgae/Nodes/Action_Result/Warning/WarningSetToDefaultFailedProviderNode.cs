/*
 * Supplies the localized warning text for a failed write of default parameter values to the meter
 * through the explicit IPropertyText.Text property.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;


namespace Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Action_Result.Warning
{
    /// <summary>
    /// SetDefault failed warning properties provider node
    /// </summary>
    public sealed class WarningSetToDefaultFailedProviderNode : IPropertyText
    {
        #region IPropertyText Members

        /// <summary>
        /// Text message
        /// </summary>
        string IPropertyText.Text
        {
            get
            {
                // Each read calls ml_string anew with the key and default text and hands back its
                // result without formatting.
                return MultiLangBase<ml>.ml_string(mlnr.ml_g_SetToDefaultFailed, "Configuring the meter with default parameter values failed!");
            }
        }

        #endregion IPropertyText Members
    }
}
