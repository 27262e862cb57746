/*
 * Supplies the label for the maximum flow rate value through IPropertyText, with a fresh localized
 * lookup every time Text is read.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_Consumtion_Values {
	public class FlowMaximumNode
		: IPropertyText {
#region IPropertyText implementations
		string IPropertyText.Text {
			get {
				return MultiLang.MultiLangBase<ml>.ml_string(133, "Max. flow rate");
			}
		}
#endregion // IPropertyText implementations
	}
}
