/*
 * Supplies the label for the duration of lower temperature deviations, and fetches the localized
 * text anew each time Text is read.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_Consumtion_Values {
	public sealed class LastSaisonMinTempCounterProviderNode 
		: IPropertyText {
		#region IPropertyText implementations
        string IPropertyText.Text {
			get {
				return MultiLang.MultiLangBase<ml>.ml_string(1201, "Duration of lower deviations");
			}
		}
		#endregion // IPropertyText implementations
	}
}
