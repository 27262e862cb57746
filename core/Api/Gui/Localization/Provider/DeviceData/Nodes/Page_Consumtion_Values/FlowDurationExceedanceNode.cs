/*
 * Supplies the label for the duration of upper deviations, using the same text and default as
 * LastSaisonMaxTempCounterProviderNode.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_Consumtion_Values {
	public class FlowDurationExceedanceNode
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
