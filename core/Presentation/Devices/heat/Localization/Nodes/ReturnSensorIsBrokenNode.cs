/*
 * Returns the broken-return-sensor text, key 6108 of Taldetec.Data.ml, fetched again on each read
 * of Text.
 */
using Taldetec.Api.MultiLang;
using Taldetec.Data;
using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Nodes
{
    class ReturnSensorIsBrokenNode : ILocalizationText
    {
        public string Text
        {
            get { return MultiLangBase<Taldetec.Data.ml>.ml_string(6108, "The return flow sensor is broken"); }
        }
    }
}
