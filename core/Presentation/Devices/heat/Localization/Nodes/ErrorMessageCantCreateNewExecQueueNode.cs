/*
 * Gives the internal-failure message that asks for a fresh readout and a retry, from key 15019 of
 * the unqualified ml type, fetched again on each Text read.
 */
using Taldetec.Api.MultiLang;
using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Nodes
{
    class ErrorMessageCantCreateNewExecQueueNode : ILocalizationText
    {
        public string Text
        {
            get { return MultiLangBase<ml>.ml_string(15019, "An internal error has occurred. The process has failed! Please readout the device again and repeat the process."); }
        }
    }
}
