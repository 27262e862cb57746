/*
 * Supplies the two status texts for resetting a device's error status. Text holds the in-progress
 * wording and Result the completion wording.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Action_Definitions
{



	public sealed class ActionClearErrorsProviderNode : IPropertyResText
	{

		#region IPropertyText Implementations
		string IPropertyText.Text
		{
			get { return MultiLangBase<ml>.ml_string(1226, "Resetting error status..."); }
		}
		#endregion

		#region IPropertyResult Implementations
		/// <summary>
		/// An explicit implementation, readable through an IPropertyResult or IPropertyResText
		/// reference. Each read calls ml_string again.
		/// </summary>
		string IPropertyResult.Result
		{
			get { return MultiLangBase<ml>.ml_string(1145, "Error status successfully reset."); }
		}
		#endregion
	}
}
