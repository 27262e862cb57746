/*
 * Supplies the label for the upper temperature limit through IPropertyText, and fetches the
 * localized text anew each time Text is read.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_Consumtion_Values {
	public sealed class MaxTempUpperLimitProviderNode 
		: IPropertyText {
#region IPropertyText implementations
        string IPropertyText.Text {
			get {
				return MultiLang.MultiLangBase<ml>.ml_string(1212, "Upper temperature limit");
			}
		}
#endregion // IPropertyText implementations
	}
}
