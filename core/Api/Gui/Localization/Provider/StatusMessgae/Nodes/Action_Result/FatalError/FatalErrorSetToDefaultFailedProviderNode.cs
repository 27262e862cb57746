/*
 * Supplies the fatal-error message for a failed default parameter setting of the meter. Text calls
 * MultiLangBase<ml>.ml_string on every read, with no caching.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Action_Definitions;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Action_Result.FatalError
{
	public sealed class FatalErrorSetToDefaultFailedProviderNode : IPropertyText
	{

		#region IPropertyText Implementations
		string IPropertyText.Text
		{
			get { return MultiLangBase<ml>.ml_string(1178, "Fatal error in default parameter setting of the meter!"); }
		}
		#endregion

	}
}
