/*
 * Supplies the label for the maximum temperature value through IPropertyText, and looks up the
 * localized text again every time it is read.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_Consumtion_Values {
	public sealed class LastSaisonMaxTempProviderNode :
		IPropertyText {
#region IPropertyText implementations
        string IPropertyText.Text {
			get {
				return MultiLang.MultiLangBase<ml>.ml_string(99, "Max. temperature");
			}
		}
#endregion // IPropertyText implementations
	}
}
