using Taldetec.Api.Gui.Localization.BaseLib.Properties;

namespace Taldetec.Api.Gui.Localization.Provider.Buttons.Nodes {
	public sealed class ReadDeviceDataProviderNode
		: IPropertyBtnText {
#region IPropertyText implementations
		string IPropertyText.Text {
			get {
				// Plain text is derived from the button caption so that both always come from the
				// same translation.
				IPropertyButton ibtn = this;
				string s = ibtn.ButtonText;
				// Nur das Maskenzeichen entfernen!!!
				// Damit können auch mehrsprachige Variablentexte ausgeschrieben werden, ggf. mit "@1"
				// An dieser Stelle muss dieser Text gedeaktiviert werden! Ansonsten ist ja gar kein Platzhalter wie
				// "(@1)" mehr erkennbar!!!!
				s = s.Replace(" (@1)", string.Empty).Replace("(@1)", string.Empty).Replace("@1", string.Empty);
				return (s);
			}
		}
#endregion // IPropertyText implementations

#region IPropertyButton implementations
		string IPropertyButton.ButtonText {
			get {
				var s = MultiLang.MultiLangBase<ml>.ml_string(75, "&Readout...");

				// A translation may place "@1" itself; the suffix is added only when it is absent,
				// so the placeholder never appears twice.
				if (s.Contains("@1") == false) {
					s += " (@1)";
				}

				return (s);
			}
		}
#endregion // IPropertyButton implementations
	}
}
