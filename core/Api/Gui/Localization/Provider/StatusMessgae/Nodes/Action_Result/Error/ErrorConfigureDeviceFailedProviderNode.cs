/*
 * Supplies the error message for a failed parameter setting of device data. Text calls
 * MultiLangBase<ml>.ml_string on every read and caches nothing.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Action_Definitions;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Action_Result.Error
{


	public sealed class ErrorConfigureDeviceFailedProviderNode : IPropertyText
	{

		#region IPropertyText Implementations
		string IPropertyText.Text
		{
			get { return MultiLangBase<Taldetec.Api.ml>.ml_string(20, "Error during parameter setting of device data!"); }
		}
		#endregion

	}
}
