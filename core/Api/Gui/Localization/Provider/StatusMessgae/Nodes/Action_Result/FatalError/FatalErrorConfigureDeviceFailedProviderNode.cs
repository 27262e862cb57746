/*
 * Supplies the fatal-error message for a failed configuration of device data. Text calls
 * MultiLangBase<ml>.ml_string on every read, with no caching.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Action_Definitions;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Action_Result.FatalError
{ 


	public sealed class FatalErrorConfigureDeviceFailedProviderNode : IPropertyText
	{

		#region IPropertyText Implementations
		string IPropertyText.Text
		{
			get { return MultiLangBase<Taldetec.Api.ml>.ml_string(22, "Fatal error while configuring the device data!"); }
		}
		#endregion

	}
}
