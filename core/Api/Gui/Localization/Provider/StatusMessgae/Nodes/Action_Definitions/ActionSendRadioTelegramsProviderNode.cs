/*
 * Supplies the status texts for transmitting installation telegrams. Text gives the in-progress
 * wording and Result the success wording, and each is fetched from MultiLangBase<ml>.ml_string on
 * every read.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Action_Definitions;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Action_Definitions
{


	public sealed class ActionSendRadioTelegramsProviderNode : IPropertyResText
	{

		#region IPropertyText Implementations
		string IPropertyText.Text
		{
			get { return MultiLangBase<ml>.ml_string(1068, "Transmitting installation telegrams..."); }
		}
		#endregion

		#region IPropertyResult Implementations
		/// <summary>
		/// The Result string is a completion message; callers choose between Text and Result by
		/// stage.
		/// </summary>
		string IPropertyResult.Result
		{
			get { return MultiLangBase<ml>.ml_string(1146, "Installation telegrams successfully transmitted."); }
		}
		#endregion

	}
}
