/*
 * Supplies the message for a meter configuration that was not completed because processing of the
 * data read back did not finish.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Action_Definitions;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Action_Result.Failed
{


	public sealed class FailedNotAllDataPackagesReceivedProviderNode : IPropertyText
	{

		#region IPropertyText Implementations
		string IPropertyText.Text
		{
			// The {99} marker in the text is passed to the caller unformatted; this getter calls
			// no String.Format.
			get { return MultiLangBase<Taldetec.Api.ml>.ml_string(18, "Meter configuration has not been completed.{99}Processing of the data read-back is not completed. Please repeat the process."); }
		}
		#endregion

	}
}
