/*
 * Returns the broken-supply-sensor text, key 6106 of Taldetec.Data.ml, which is named in full even
 * though that namespace is also imported.
 */
using Taldetec.Api.MultiLang;
using Taldetec.Data;
using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Nodes
{
    class FlowSensorIsBrokenNode : ILocalizationText
    {
        public string Text
        {
            get { return MultiLangBase<Taldetec.Data.ml>.ml_string(6106, "The supply flow sensor is broken"); }
        }
    }
}
