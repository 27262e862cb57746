/*
 * Gives the failed-meter-identification message, key 15020 of the unqualified ml type, fetched
 * again on each read of Text.
 */
using Taldetec.Api.MultiLang;
using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Nodes
{
    class ErrorMessageInvalidIdentificationDataNode : ILocalizationText
    {
        public string Text
        {
            get { return MultiLangBase<ml>.ml_string(15020, "Identification of the meter has failed! Please readout the device again and repeat the process."); }
        }
    }
}
