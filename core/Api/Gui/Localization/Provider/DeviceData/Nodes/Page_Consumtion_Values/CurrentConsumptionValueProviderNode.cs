/*
 * Supplies the label for the current meter reading through IPropertyText, and looks up the
 * localized text on every read.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_Consumtion_Values {
	public sealed class CurrentConsumptionValueProviderNode
		: IPropertyText {
#region IPropertyText implementations
		string IPropertyText.Text {
			get {
				return MultiLang.MultiLangBase<ml>.ml_string(33, "Current meter reading");
			}
		}
#endregion // IPropertyText implementations
	}
}
