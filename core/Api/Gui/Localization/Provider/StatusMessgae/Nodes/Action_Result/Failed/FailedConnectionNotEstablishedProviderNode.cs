/*
 * Supplies the message for device communication that was not established, telling the user to
 * check the settings and the physical connection.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Action_Definitions;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Action_Result.Failed
{


	public sealed class FailedConnectionNotEstablishedProviderNode : IPropertyText
	{

		#region IPropertyText Implementations
		string IPropertyText.Text
		{
			// The text contains a {99} marker that this getter leaves unchanged; no formatting
			// happens here.
			get { return MultiLangBase<ml>.ml_string(1166, "Communication with the device not established.{99}Check the communication settings and the physical connection to the device. Please repeat the process."); }
		}
		#endregion

	}
}
