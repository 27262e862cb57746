/*
 * Supplies the label for the date the maximum temperature was measured, and fetches the localized
 * text anew on each read of Text.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_Consumtion_Values {
	public sealed class LastSaisonMaxTempDateProviderNode 
		: IPropertyText {
		#region IPropertyText implementations
        string IPropertyText.Text {
			get {
				return MultiLang.MultiLangBase<ml>.ml_string(51, "Max. temperature measured on");
			}
		}
		#endregion // IPropertyText implementations
	}
}
