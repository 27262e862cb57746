/*
 * Supplies the error message shown when resetting the error status fails. Text calls
 * MultiLangBase<ml>.ml_string on every read and caches nothing.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Action_Definitions;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Action_Result.Error
{


	public sealed class ErrorClearErrorsFailedProviderNode : IPropertyText
	{

		#region IPropertyText Implementations
		string IPropertyText.Text
		{
			get { return MultiLangBase<ml>.ml_string(1168, "Reset of the error status failed!"); }
		}
		#endregion

	}
}
