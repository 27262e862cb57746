/*
 * Returns the supply-sensor short-circuit text, key 6107 of Taldetec.Data.ml; the matching
 * return-sensor text uses key 6109.
 */
using Taldetec.Api.MultiLang;
using Taldetec.Data;
using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Nodes
{
    class FlowSensorShortCircuitNode : ILocalizationText
    {
        public string Text
        {
            get { return MultiLangBase<Taldetec.Data.ml>.ml_string(6107, "Short-circuit on the supply flow sensor"); }
        }
    }
}
