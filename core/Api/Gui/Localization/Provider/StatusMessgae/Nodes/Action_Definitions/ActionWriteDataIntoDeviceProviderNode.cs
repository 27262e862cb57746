/*
 * Supplies the status texts for writing parameter data. Text gives the in-progress wording and
 * Result a follow-up message, and both come from MultiLangBase<ml>.ml_string on each read.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Action_Definitions
{


	public sealed class ActionWriteDataIntoDeviceProviderNode : IPropertyResText
	{

		#region IPropertyText Implementations
		string IPropertyText.Text
		{
			get { return MultiLangBase<Taldetec.Api.ml>.ml_string(13, "Writing parameter data..."); }
		}
		#endregion

		#region IPropertyResult Implementations
		/// <summary>
		/// Result returns the English text "Reading device data.".
		/// </summary>
		string IPropertyResult.Result
		{
			get { return MultiLangBase<ml>.ml_string(1165, "Reading device data."); }
		}
		#endregion
	}
}
