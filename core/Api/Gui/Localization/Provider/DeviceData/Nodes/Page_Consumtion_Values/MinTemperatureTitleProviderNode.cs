/*
 * Supplies the heading for the minimum temperatures group through IPropertyText, and looks up the
 * localized text on every read.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_Consumtion_Values {
	public sealed class MinTemperatureTitleProviderNode 
		: IPropertyText {
#region IPropertyText implementations
        string IPropertyText.Text {
			get {
				return MultiLang.MultiLangBase<ml>.ml_string(1064, "Minimum temperatures");
			}
		}
#endregion // IPropertyText implementations
	}
}
