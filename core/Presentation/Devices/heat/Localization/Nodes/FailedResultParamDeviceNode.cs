/*
 * Gives the failed-parameterization text, key 15036 of the unqualified ml type, fetched again on
 * each read of Text.
 */
using Taldetec.Api.MultiLang;
using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Nodes
{
    class FailedResultParamDeviceNode : ILocalizationText
    {
        public string Text
        {
            get { return MultiLangBase<ml>.ml_string(15036, "Parameterization of the device data failed! "); }
        }
    }
}
