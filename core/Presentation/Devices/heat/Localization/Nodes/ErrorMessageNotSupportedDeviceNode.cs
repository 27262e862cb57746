/*
 * Returns the unsupported-device-type message, key 23 of Taldetec.Api.ml, calling ml_string again
 * on every read of Text.
 */
using Taldetec.Api.MultiLang;
using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Nodes
{
    class ErrorMessageNotSupportedDeviceNode : ILocalizationText
    {
        public string Text
        {
            get { return MultiLangBase<Taldetec.Api.ml>.ml_string(23, "The current device type is not supported! Please use a different device."); }
        }
    }
}
