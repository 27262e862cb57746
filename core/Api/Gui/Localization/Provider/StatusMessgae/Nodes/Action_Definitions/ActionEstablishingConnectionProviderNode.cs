/*
 * Supplies the status texts for opening the communication interface. Text reads "Opening…" and
 * Result reads "…opened", and both are fetched from MultiLangBase<ml>.ml_string on each read.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Action_Definitions
{


	public sealed class ActionEstablishingConnectionProviderNode : IPropertyResText
	{

		#region IPropertyText Implementations
		string IPropertyText.Text
		{
			get { return MultiLangBase<Taldetec.Api.ml>.ml_string(12, "Opening communication interface..."); }
		}
		#endregion

		#region IPropertyResult Implementations
		/// <summary>
		/// Reachable only through the interface, because both members are explicit implementations.
		/// </summary>
		string IPropertyResult.Result
		{
			get { return MultiLangBase<Taldetec.Api.ml>.ml_string(15, "Communication interface opened."); }
		}
		#endregion
	}
}
