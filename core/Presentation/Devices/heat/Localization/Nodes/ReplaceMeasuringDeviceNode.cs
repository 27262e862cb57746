/*
 * Returns the notice that the metering device must be replaced, key 15027 of the unqualified ml
 * type.
 */
using Taldetec.Api.MultiLang;
using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Nodes
{
    class ReplaceMeasuringDeviceNode : ILocalizationText
    {
        public string Text
        {
            get { return MultiLangBase<ml>.ml_string(15027, "The metering device must be replaced."); }
        }
    }
}
