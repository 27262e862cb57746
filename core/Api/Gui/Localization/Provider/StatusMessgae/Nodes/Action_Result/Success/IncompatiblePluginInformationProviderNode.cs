using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;
using System;


namespace Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Action_Result.Success
{
    /// <summary>
    /// IncompatiblePluginInformation locale error properties provider node
    /// </summary>
    public sealed class IncompatiblePluginInformationProviderNode : IPropertyText
    {
        #region IPropertyText Members

        /// <summary>
        /// Text message
        /// </summary>
        string IPropertyText.Text
        {
            get
            {
                string message = MultiLangBase<ml>.ml_string(mlnr.ml_g_ReadParameterFromOtherComponent, "Read device data are from other component.{99}Corresponding device mask has been opened.");

                // ml_string has already turned the {99} marker into a line break, so Format fills
                // only {0}.
                return String.Format(message, Environment.NewLine);
            }
        }

        #endregion IPropertyText Members
    }
}
