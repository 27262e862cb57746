/*
 * Supplies the localized Close caption through IPropertyText and reads MultiLang.CommonTexts.Close
 * on every access.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;

namespace Taldetec.Api.Gui.Localization.Provider.Buttons.Nodes {
	public sealed class CloseProviderNode
		: IPropertyText {
#region IPropertyText implementations
		string IPropertyText.Text {
			get {
				return MultiLang.CommonTexts.Close;
			}
		}
#endregion // IPropertyText implementations
	}
}
