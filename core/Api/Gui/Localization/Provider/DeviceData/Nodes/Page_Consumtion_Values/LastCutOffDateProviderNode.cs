/*
 * Supplies the label for the last due date through IPropertyText, and looks up the localized text
 * again on each read.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_Consumtion_Values {
	public sealed class LastCutOffDateProviderNode 
		: IPropertyText {
		#region IPropertyText implementations
        string IPropertyText.Text {
			get {
				return MultiLang.MultiLangBase<ml>.ml_string(48, "Last due date");
			}
		}
		#endregion // IPropertyText implementations
	}
}
