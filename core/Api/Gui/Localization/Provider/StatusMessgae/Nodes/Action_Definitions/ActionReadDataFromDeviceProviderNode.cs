/*
 * Supplies the status texts for reading device data. Text gives the in-progress wording and Result
 * the success wording, and both come from MultiLangBase<ml>.ml_string on every read.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Action_Definitions
{


	public sealed class ActionReadDataFromDeviceProviderNode : IPropertyResText
	{

		#region IPropertyText Implementations
		string IPropertyText.Text
		{
			get { return MultiLangBase<Taldetec.Api.ml>.ml_string(14, "Reading device data..."); }
		}
		#endregion

		#region IPropertyResult Implementations
		/// <summary>
		/// Explicit member, so callers must hold an IPropertyResult or IPropertyResText reference.
		/// </summary>
		string IPropertyResult.Result
		{
			get { return MultiLangBase<Taldetec.Api.ml>.ml_string(16, "Device data successfully read."); }
		}
		#endregion
	}
}
