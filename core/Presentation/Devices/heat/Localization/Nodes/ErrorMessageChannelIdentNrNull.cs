/*
 * Returns the message, key 108 of Taldetec.Api.ml, stating that a serial number may be neither
 * empty nor 0; no such check is made here.
 */
using Taldetec.Api.MultiLang;
using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Nodes
{
    class ErrorMessageChannelIdentNrNull : ILocalizationText
    {
        public string Text
        {
            get { return MultiLangBase<Taldetec.Api.ml>.ml_string(108, "The serial number must neither be empty nor 0"); }
        }
    }
}
