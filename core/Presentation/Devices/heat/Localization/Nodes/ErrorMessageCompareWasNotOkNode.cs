/*
 * Gives the failed-verification message, key 15037 of the unqualified ml type; this getter does no
 * substitution on the "(@1)" marker in it.
 */
using Taldetec.Api.MultiLang;
using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Nodes
{
    class ErrorMessageCompareWasNotOkNode : ILocalizationText
    {
        public string Text
        {
            get { return MultiLangBase<ml>.ml_string(15037, "Verification of the parameter values has failed. The operation could not be completed successfully. Please repeat the process (@1)."); }
        }
    }
}
