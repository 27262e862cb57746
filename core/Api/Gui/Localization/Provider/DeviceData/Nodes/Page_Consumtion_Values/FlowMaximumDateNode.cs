/*
 * Supplies the label for the date the maximum flow rate was measured, and fetches the localized
 * text on each read.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_Consumtion_Values {
	public class FlowMaximumDateNode
		: IPropertyText {
#region IPropertyText implementations
		string IPropertyText.Text {
			get {
				return MultiLang.MultiLangBase<ml>.ml_string(134, "Max. flow rate measured on");
			}
		}
#endregion // IPropertyText implementations
	}
}
