/*
 * Returns, on each read, the unavailable-interface message with its placeholder removed, followed
 * on a new line by a question about the port.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using static Taldetec.Api.MultiLang.MultiLangBase<Taldetec.Api.ml>;

namespace Taldetec.Api.Gui.Localization.Provider.ErrorMessage.Nodes
{
    public sealed class CommunicationSettingsFailedProviderNode : IPropertyText
    {
        string IPropertyText.Text
        {
            get
            {
                var retVal = ml_string((int)ml.message_prog_fail, "The configured serial interface '{0}' is currently unavailable!").Trim();
                // Only the quoted form '{0}' is removed. The English text then reads "interface
                // is", with two spaces, and the next line turns that double space into one.
                retVal = retVal.Replace("'{0}'", string.Empty);
                retVal = retVal.Replace("  ", " ");
                retVal += System.Environment.NewLine;
                retVal += ml_string((int)ml.message_263, "Is another process using the port?");

                return retVal;
            }
        }
    }
}
