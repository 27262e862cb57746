/*
 * Supplies the success message after the meter has been configured with default values. Text calls
 * MultiLangBase<ml>.ml_string on every read, with no caching.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Action_Definitions;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Action_Result.Success
{


	public sealed class SuccessSetToDefaultProviderNode : IPropertyText
	{

		#region IPropertyText Implementations
		string IPropertyText.Text
		{
			get { return MultiLangBase<ml>.ml_string(1232, "The meter has been configured successfully with default values!"); }
		}
		#endregion

	}
}
