/*
 * Supplies the localized "Leakage" group heading through IPropertyText, with a fresh lookup on
 * every read of Text.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_Consumption_Values {
	public class LeakageGroupTitleNode
		: IPropertyText {
#region IPropertyText implementations
		string IPropertyText.Text {
			get {
				return MultiLang.MultiLangBase<ml>.ml_string(135, "Leakage");
			}
		}
#endregion // IPropertyText implementations
	}
}
