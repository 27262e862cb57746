/*
 * Builds a localized two-line message for an unavailable serial interface. It drops the port
 * placeholder and appends a second hint line.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;
using System;


namespace Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Error_Messages
{
    /// <summary>
    /// ConnectionNotAvailable locale error properties provider node
    /// </summary>
    public sealed class ErrorMessageConnectionNotAvailableProviderNode : IPropertyText
    {
        #region IPropertyText Members

        /// <summary>
        /// Text message
        /// </summary>
        string IPropertyText.Text
        {
            get
            {
                string message = MultiLangBase<ml>.ml_string(mlnr._mlbcl_CANT_CONNECT, "The configured serial interface '{0}' is currently unavailable!").Trim();
                // Removing "'{0}'" leaves a double space in the default ("interface  is"), which
                // the next line collapses to one.
                message = message.Replace("'{0}'", String.Empty);
                message = message.Replace("  ", " ");
                // Puts the second text on its own line after the first sentence.
                message+= Environment.NewLine;
                message+= MultiLangBase<ml>.ml_string(mlnr._mlbcl_CANT_CONNECT_EXTRA, "Is another process using the port?");

                return message;
            }
        }

        #endregion IPropertyText Members
    }
}
