/*
 * Supplies the label for the meter reading on the last due date, and fetches the localized text
 * anew on each read.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_Consumtion_Values {
	public sealed class LastCutOffValueProviderNode 
		: IPropertyText {
		#region IPropertyText implementations
        string IPropertyText.Text {
			get {
				return MultiLang.MultiLangBase<ml>.ml_string(49, "Meter reading on last due date");
			}
		}
		#endregion // IPropertyText implementations
	}
}
