/*
 * Returns the "Max. flow rate" label, key 133 of the unqualified ml type.
 */
using Taldetec.Api.MultiLang;
using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Nodes
{
    class FlowMaximumNode : ILocalizationText
    {
        public string Text
        {
            get { return MultiLangBase<ml>.ml_string(133, "Max. flow rate"); }
        }
    }
}
