/*
 * Supplies the success message for triggering the installation telegram transmission. It formats
 * the fetched text with a line break as argument zero.
 */
using System;

using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Action_Definitions;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Action_Result.Success
{


	public sealed class SuccessSendRadioTelegramsProviderNode : IPropertyText
	{

		#region IPropertyText Implementations
		string IPropertyText.Text
		{
			get {
				String myText = MultiLangBase<ml>.ml_string(1233, "Transmission of installation telegrams successfully triggered.");
				// A {0} in the text becomes Environment.NewLine; for example, "A{0}B" turns into
				// A, a newline, then B. The English text has no {0}, so it comes back unchanged.
				// String.Format throws FormatException for any index above 0 or for an unmatched
				// brace.
				return String.Format(myText, Environment.NewLine);
			}
		}
		#endregion

	}
}
