/*
 * Returns the message, key 106 of Taldetec.Api.ml, stating that serial numbers of the logical
 * devices must be unique; the class only supplies text and checks nothing.
 */
using Taldetec.Api.MultiLang;
using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Nodes
{
    class ErrorMessageChannelIdentNrNotUniq : ILocalizationText
    {
        public string Text
        {
            get { return MultiLangBase<Taldetec.Api.ml>.ml_string(106, "The serial numbers for the logical devices must be unique"); }
        }
    }
}
