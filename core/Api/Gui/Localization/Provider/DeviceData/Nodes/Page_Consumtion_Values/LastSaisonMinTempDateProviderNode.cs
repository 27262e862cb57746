/*
 * Supplies the label for the date the minimum temperature was measured, and looks up the localized
 * text afresh on each read of Text.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_Consumtion_Values {
	public sealed class LastSaisonMinTempDateProviderNode 
		: IPropertyText {
		#region IPropertyText implementations
        string IPropertyText.Text {
			get {
				return MultiLang.MultiLangBase<ml>.ml_string(1202, "Min. temperature measured on");
			}
		}
		#endregion // IPropertyText implementations
	}
}
