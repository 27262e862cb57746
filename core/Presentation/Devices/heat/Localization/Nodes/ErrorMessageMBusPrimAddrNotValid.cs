/*
 * Returns the invalid M-Bus primary address message, key 110 of Taldetec.Api.ml; the 0-250 range
 * appears only in the text and is not checked by this class.
 */
using Taldetec.Api.MultiLang;
using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Nodes
{
    class ErrorMessageMBusPrimAddrNotValid : ILocalizationText
    {
        public string Text
        {
            get { return MultiLangBase<Taldetec.Api.ml>.ml_string(110, "The M-Bus primary address is invalid (0-250 is allowed)"); }
        }
    }
}
