/*
 * Returns the incompatible-device message, key 25 of Taldetec.Api.ml; this getter does no
 * substitution on the "{99}" marker between its two sentences.
 */
using Taldetec.Api.MultiLang;
using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Nodes
{
    class ErrorMessageNotCompatibleDeviceNode : ILocalizationText
    {
        public string Text
        {
            get { return MultiLangBase<Taldetec.Api.ml>.ml_string(25, "The device used with the device mask is not compatible with the active metering device!{99}Please readout the active metering device again and repeat the process."); }
        }
    }
}
