/*
 * Supplies the message for device communication that could not be kept up, including advice to
 * keep the infrared head on the device and to check the connection.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Action_Definitions;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Action_Result.Failed
{


	public sealed class FailedConnectionBrokenProviderNode : IPropertyText
	{

		#region IPropertyText Implementations
		string IPropertyText.Text
		{
			// The {99} marker reaches the caller exactly as ml_string returns it, because no
			// String.Format is applied in this getter.
			get { return MultiLangBase<ml>.ml_string(1167, "Communication with the device not established.{99}Note that infrared head should be directed to the device during the entire process. Check the physical connection, as well as the device and try again, please."); }
		}
		#endregion

	}
}
