/*
 * Supplies the error message for a failed send of installation telegrams. Text calls
 * MultiLangBase<ml>.ml_string on every read and caches nothing.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Action_Definitions;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Action_Result.Error
{


	public sealed class ErrorSendRadioTelegramsFailedProviderNode : IPropertyText
	{

		#region IPropertyText Implementations
		string IPropertyText.Text
		{
			get { return MultiLangBase<ml>.ml_string(1238, "Error sending the installation telegrams!"); }
		}
		#endregion

	}
}
