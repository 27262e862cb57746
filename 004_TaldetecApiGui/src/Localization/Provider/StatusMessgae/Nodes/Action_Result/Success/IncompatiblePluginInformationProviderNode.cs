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

                // String.Format only fills {0}; the {99} marker in the default text is not filled,
                // and a translation with a stray brace would make Format throw a FormatException.
                return String.Format(message, Environment.NewLine);
            }
        }

        #endregion IPropertyText Members
    }
}
