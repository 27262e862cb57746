/*
 * Supplies the label for how long a leakage has lasted, and fetches the localized text each time
 * Text is read.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;

namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Nodes.Page_Consumption_Values {
	public class LeakageDurationNode
		: IPropertyText {
#region IPropertyText implementations
		string IPropertyText.Text {
			get {
				return MultiLang.MultiLangBase<ml>.ml_string(137, "Duration of leakage");
			}
		}
#endregion // IPropertyText implementations
	}
}
