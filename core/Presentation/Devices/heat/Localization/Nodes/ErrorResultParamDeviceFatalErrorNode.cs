/*
 * Returns the fatal configuration error text, key 22 of Taldetec.Api.ml, calling ml_string again
 * on each read of Text.
 */
using Taldetec.Api.MultiLang;
using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Nodes
{
    class ErrorResultParamDeviceFatalErrorNode : ILocalizationText
    {
        public string Text
        {
            get { return MultiLangBase<Taldetec.Api.ml>.ml_string(22, "Fatal error while configuring the device data!"); }
        }
    }
}
