/*
 * Returns the unexpected-error message, key 27 of Taldetec.Api.ml, which asks for a new readout
 * and a repeat of the process.
 */
using Taldetec.Api.MultiLang;
using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Nodes
{
    class ErrorMessageUnexpectedErrorNode : ILocalizationText
    {
        public string Text
        {
            get { return MultiLangBase<Taldetec.Api.ml>.ml_string(27, "An unexpected error has occurred. The process has failed! Please readout the device again and repeat the process."); }
        }
    }
}
