/*
 * Supplies the fatal-error message for a failed reset of the device's error status. Text calls
 * MultiLangBase<ml>.ml_string on every read and caches nothing.
 */
using Taldetec.Api.Gui.Localization.Provider;
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Action_Definitions;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Action_Result.FatalError
{
	public sealed class FatalErrorClearErrorsFailedProviderNode : IPropertyText
	{

		#region IPropertyText Implementations
		string IPropertyText.Text
		{
			get { return MultiLangBase<ml>.ml_string(1177, "Fatal error during reset of error status in the device!"); }
		}
		#endregion

	}
}
