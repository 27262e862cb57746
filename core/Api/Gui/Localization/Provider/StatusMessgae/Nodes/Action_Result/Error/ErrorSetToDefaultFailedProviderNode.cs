/*
 * Supplies the error message shown when configuring default parameter values fails. Text calls
 * MultiLangBase<ml>.ml_string on every read, with no caching.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Action_Definitions;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Action_Result.Error
{

	public sealed class ErrorSetToDefaultFailedProviderNode : IPropertyText
	{

		#region IPropertyText Implementations
		string IPropertyText.Text
		{
			get { return MultiLangBase<ml>.ml_string(1237, "Error configuring the meter with default parameter values!"); }
		}
		#endregion

	}
}
