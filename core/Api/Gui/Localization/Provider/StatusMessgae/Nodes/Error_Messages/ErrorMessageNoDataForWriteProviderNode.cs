/*
 * Supplies the localized text stating that the meter already matches the displayed data, so
 * nothing needs writing, through the explicit IPropertyText.Text property.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;


namespace Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Error_Messages
{
    /// <summary>
    /// NoDataForWrite locale error properties provider node
    /// </summary>
    public sealed class ErrorMessageNoDataForWriteProviderNode : IPropertyText
    {
        #region IPropertyText Members

        /// <summary>
        /// Text message
        /// </summary>
        string IPropertyText.Text
        {
            get
            {
                // The ml_string result is returned directly on each read, without caching or
                // formatting.
                return MultiLangBase<ml>.ml_string(mlnr.ml_g_NoDataToWrite, "No changes are necessary. The data in the meter are in accordance with the displayed data.");
            }
        }

        #endregion IPropertyText Members
    }
}
