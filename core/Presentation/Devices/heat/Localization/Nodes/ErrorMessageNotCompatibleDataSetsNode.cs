/*
 * Gives the message that the parameter values cannot be written and the device must be read out
 * again, key 15010 of the unqualified ml type.
 */
using Taldetec.Api.MultiLang;
using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Nodes
{
    class ErrorMessageNotCompatibleDataSetsNode : ILocalizationText
    {
        public string Text
        {
            get { return MultiLangBase<ml>.ml_string(15010, "The specified parameter values can not be written into the device. Please readout the device again and repeat the process."); }
        }
    }
}
