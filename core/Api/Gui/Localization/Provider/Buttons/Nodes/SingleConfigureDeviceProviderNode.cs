/*
 * Provides the single-device configuring caption. ButtonText adds the " (@1)" placeholder to the
 * localized text, and Text strips every " (@1)" again, so the ampersand mnemonic stays.
 */
using System;

using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Localization.Provider.Buttons.Nodes {
	public sealed class SingleConfigureDeviceProviderNode
		: IPropertyBtnText {
#region IPropertyText implementations
		string IPropertyText.Text {
			get {
				IPropertyButton ibtn = this;

				return(ibtn.ButtonText.Replace(" (@1)", string.Empty));
			}
		}
#endregion // IPropertyText implementations

#region IPropertyButton implementations
		string IPropertyButton.ButtonText {
			get {
				String s = MultiLang.MultiLangBase<ml>.ml_string(79, "&Configuring...");
				return s + " (@1)";
			}
		}
#endregion // IPropertyButton implementations
	}
}
