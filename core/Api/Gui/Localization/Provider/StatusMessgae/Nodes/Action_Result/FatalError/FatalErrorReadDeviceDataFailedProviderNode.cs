/*
 * Supplies the fatal-error message for a failed read of device data. Text calls
 * MultiLangBase<ml>.ml_string afresh on every read, with no caching.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Action_Definitions;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Action_Result.FatalError
{
	public sealed class FatalErrorReadDeviceDataFailedProviderNode : IPropertyText
	{

		#region IPropertyText Implementations
		string IPropertyText.Text
		{
			get { return MultiLangBase<Taldetec.Api.ml>.ml_string(21, "Fatal error while reading the device data!"); }
		}
		#endregion

	}
}
