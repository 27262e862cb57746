/*
 * Supplies the localized title for setting default parameter values in a device, read only through
 * the explicit IPropertyText.Text property.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;


namespace Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Action_Title
{
    /// <summary>
    /// SetToDefault locale action properties provider node
    /// </summary>
    public sealed class TitleSetToDefaultProviderNode : IPropertyText
    {
        #region IPropertyText Members

        /// <summary>
        /// Text message
        /// </summary>
        string IPropertyText.Text
        {
            get
            {
                // The key here comes from the ml_fonr_ group rather than ml_g_. The result is
                // returned untouched on each read.
                string action = MultiLangBase<ml>.ml_string(mlnr.ml_fonr_SetFactoryDefaultInDevice, "Set default parameter values");

                return action;
            }
        }

        #endregion IPropertyText Members
    }
}
