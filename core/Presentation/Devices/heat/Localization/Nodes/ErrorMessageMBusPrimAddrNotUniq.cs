/*
 * Returns the message, key 105 of Taldetec.Api.ml, requiring unique M-Bus primary addresses across
 * the logical devices; no uniqueness check happens here.
 */
using Taldetec.Api.MultiLang;
using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Nodes
{
    class ErrorMessageMBusPrimAddrNotUniq : ILocalizationText
    {
        public string Text
        {
            get { return MultiLangBase<Taldetec.Api.ml>.ml_string(105, "The M-Bus primary adresses for the logical devices must be unique"); }
        }
    }
}
