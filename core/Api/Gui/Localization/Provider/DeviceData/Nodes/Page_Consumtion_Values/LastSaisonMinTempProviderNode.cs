/*
 * Supplies the label for the minimum temperature value through IPropertyText, and looks up the
 * localized text again every time it is read.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_Consumtion_Values {
	public sealed class LastSaisonMinTempProviderNode :
		IPropertyText {
#region IPropertyText implementations
        string IPropertyText.Text {
			get {
				return MultiLang.MultiLangBase<ml>.ml_string(1190, "Min. temperature");
			}
		}
#endregion // IPropertyText implementations
	}
}
