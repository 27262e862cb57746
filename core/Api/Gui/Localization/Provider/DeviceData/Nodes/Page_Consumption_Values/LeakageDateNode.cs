/*
 * Supplies the label for the date since which a leakage is present; the text is looked up anew on
 * each read.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_Consumption_Values {
	public class LeakageDateNode
		: IPropertyText {
#region IPropertyText implementations
		string IPropertyText.Text {
			get {
				return MultiLang.MultiLangBase<ml>.ml_string(136, "Leakage present since");
			}
		}
#endregion // IPropertyText implementations
	}
}
