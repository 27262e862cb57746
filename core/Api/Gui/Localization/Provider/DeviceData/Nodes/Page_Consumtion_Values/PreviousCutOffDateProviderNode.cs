/*
 * Supplies the label for the meter reading on the penultimate due date, and fetches the localized
 * text again each time Text is read.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_Consumtion_Values {
	public sealed class PreviousCutOffDateProviderNode
		: IPropertyText {
#region IPropertyText implementations
		string IPropertyText.Text {
			get {
				return MultiLang.MultiLangBase<ml>.ml_string(1207, "Meter reading on penultimate due date");
			}
		}
#endregion // IPropertyText implementations
	}
}
