/*
 * Provides the multi-device configuring caption. ButtonText appends a " (@1)" placeholder to the
 * localized text, and Text returns that caption with every " (@1)" removed while keeping the
 * mnemonic ampersand.
 */
using System;

using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Localization.Provider.Buttons.Nodes {
	public sealed class MultiConfigureDeviceProviderNode
		: IPropertyBtnText {
#region IPropertyText implementations
		string IPropertyText.Text {
			get {
				IPropertyButton ibtn = this;

				return (ibtn.ButtonText.Replace(" (@1)", string.Empty));
			}
		}
#endregion // IPropertyText implementations

#region IPropertyButton implementations
		string IPropertyButton.ButtonText {
			get {
				String s = MultiLang.MultiLangBase<ml>.ml_string(1222, "&Multi Configuring...");
				return s + " (@1)";
			}
		}
#endregion // IPropertyButton implementations
	}
}
