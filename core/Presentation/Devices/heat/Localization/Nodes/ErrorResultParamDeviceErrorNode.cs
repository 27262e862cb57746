/*
 * Returns the parameter-setting error text, key 20 of Taldetec.Api.ml; the fatal counterpart in
 * this folder uses key 22.
 */
using Taldetec.Api.MultiLang;
using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Nodes
{
    class ErrorResultParamDeviceErrorNode : ILocalizationText
    {
        public string Text
        {
            get { return MultiLangBase<Taldetec.Api.ml>.ml_string(20, "Error during parameter setting of device data!"); }
        }
    }
}
