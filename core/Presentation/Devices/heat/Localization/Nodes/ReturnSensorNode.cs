/*
 * Returns the "Return flow sensor" label, key 15008 of the unqualified ml type.
 */
using Taldetec.Api.MultiLang;
using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Nodes
{
    class ReturnSensorNode : ILocalizationText
    {
        public string Text
        {
            get { return MultiLangBase<ml>.ml_string(15008, "Return flow sensor"); }
        }
    }
}
