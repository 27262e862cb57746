/*
 * Supplies the status texts for configuring default parameter values. Text names the step and
 * Result confirms it, and both come from MultiLangBase<ml>.ml_string on each read.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Action_Definitions
{


	public sealed class ActionSetToDefaultProviderNode : IPropertyResText
	{

		#region IPropertyText Implementations
		string IPropertyText.Text
		{
			get { return MultiLangBase<ml>.ml_string(1225, "Configure default parameter values"); }
		}
		#endregion

		#region IPropertyResult Implementations
		/// <summary>
		/// Explicit implementation; it is visible only through IPropertyResult or IPropertyResText.
		/// </summary>
		string IPropertyResult.Result
		{
			get { return MultiLangBase<ml>.ml_string(1229, "Meter successfully configured with default parameter values."); }
		}
		#endregion
	}
}
