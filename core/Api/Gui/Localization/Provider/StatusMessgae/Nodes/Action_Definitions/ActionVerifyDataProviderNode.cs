/*
 * Supplies the status texts for verifying data. Text reads "Verifying data..." and Result confirms
 * the parameters, and both are fetched from MultiLangBase<ml>.ml_string on every read.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Action_Definitions;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Action_Definitions
{


	public sealed class ActionVerifyDataProviderNode : IPropertyResText
	{

		#region IPropertyText Implementations
		string IPropertyText.Text
		{
			get { return MultiLangBase<ml>.ml_string(1069, "Verifying data..."); }
		}
		#endregion

		#region IPropertyResult Implementations
		/// <summary>
		/// Explicit member, so it is read through an IPropertyResult or IPropertyResText reference
		/// and not through this class type.
		/// </summary>
		string IPropertyResult.Result
		{
			get { return MultiLangBase<ml>.ml_string(1228, "Parameters successfully verified."); }
		}
		#endregion
	}
}
