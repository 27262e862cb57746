/*
 * Supplies the label for the next due date, and fetches the localized text again each time the
 * explicit Text property is read.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_Consumtion_Values {
	public sealed class CutOffDateProviderNode :
		IPropertyText {
#region IPropertyText implementations
		string IPropertyText.Text {
			get {
				return MultiLang.MultiLangBase<ml>.ml_string(491, "Next due date");
			}
		}
#endregion // IPropertyText implementations
	}
}
