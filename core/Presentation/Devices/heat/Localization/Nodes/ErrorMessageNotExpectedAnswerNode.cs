/*
 * Returns the no-response message, key 26 of Taldetec.Api.ml, which asks the user to check the
 * device name and password.
 */
using Taldetec.Api.MultiLang;
using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Nodes
{
    class ErrorMessageNotExpectedAnswerNode : ILocalizationText
    {
        public string Text
        {
            get { return MultiLangBase<Taldetec.Api.ml>.ml_string(26, "The device is not responding. Please check device name and device password and try again."); }
        }
    }
}
