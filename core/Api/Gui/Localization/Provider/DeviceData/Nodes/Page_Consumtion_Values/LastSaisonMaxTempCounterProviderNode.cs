/*
 * Supplies the label for the duration of upper temperature deviations, sharing the same text and
 * default with FlowDurationExceedanceNode.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_Consumtion_Values {
	public sealed class LastSaisonMaxTempCounterProviderNode 
		: IPropertyText {
		#region IPropertyText implementations
        string IPropertyText.Text {
			get {
				return MultiLang.MultiLangBase<ml>.ml_string(50, "Duration of upper deviations");
			}
		}
		#endregion // IPropertyText implementations
	}
}
