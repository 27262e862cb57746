/*
 * Supplies the label for the lower temperature limit through IPropertyText, and fetches the
 * localized text anew each time Text is read.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_Consumtion_Values {
	public sealed class MinTempLowerLimitProviderNode 
		: IPropertyText {
#region IPropertyText implementations
        string IPropertyText.Text {
			get {
				return MultiLang.MultiLangBase<ml>.ml_string(1213, "Lower temperature limit");
			}
		}
#endregion // IPropertyText implementations
	}
}
