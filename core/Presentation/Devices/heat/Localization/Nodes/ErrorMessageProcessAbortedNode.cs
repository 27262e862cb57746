/*
 * Returns the "process is cancelled" text, key 28 of Taldetec.Api.ml; this getter does no
 * substitution on its "(@1)" marker.
 */
using Taldetec.Api.MultiLang;
using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Nodes
{
    class ErrorMessageProcessAbortedNode : ILocalizationText
    {
        public string Text
        {
            get { return MultiLangBase<Taldetec.Api.ml>.ml_string(28, "The process is cancelled. (@1)"); }
        }
    }
}
