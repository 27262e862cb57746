/*
 * Returns the return-sensor short-circuit text, key 6109 of Taldetec.Data.ml; the supply-sensor
 * counterpart is key 6107.
 */
using Taldetec.Api.MultiLang;
using Taldetec.Data;
using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Nodes
{
    class ReturnSensorShortCircuitNode : ILocalizationText
    {
        public string Text
        {
            get { return MultiLangBase<Taldetec.Data.ml>.ml_string(6109, "Short-circuit on the return flow sensor"); }
        }
    }
}
