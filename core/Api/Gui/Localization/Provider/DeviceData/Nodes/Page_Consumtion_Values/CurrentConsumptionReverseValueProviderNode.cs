/*
 * Supplies the label for the current meter reading in reverse direction, and fetches the localized
 * text anew each time Text is read.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_Consumtion_Values {
	public sealed class CurrentConsumptionReverseValueProviderNode
		: IPropertyText {
#region IPropertyText implementations
		string IPropertyText.Text {
			get {
				return MultiLang.MultiLangBase<ml>.ml_string(131, "Current meter reading (reverse)");
			}
		}
#endregion // IPropertyText implementations
	}
}
