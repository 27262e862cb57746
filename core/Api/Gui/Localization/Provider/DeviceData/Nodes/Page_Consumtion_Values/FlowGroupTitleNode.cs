/*
 * Supplies the localized "Maximum flow" group heading through IPropertyText, and looks it up again
 * on every read of Text.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_Consumtion_Values {
	public class FlowGroupTitleNode :
		IPropertyText {
#region IPropertyText implementations
		string IPropertyText.Text {
			get {
				return MultiLang.MultiLangBase<ml>.ml_string(132, "Maximum flow");
			}
		}
#endregion // IPropertyText implementations
	}
}
