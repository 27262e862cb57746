/*
 * Returns the "Max. flow rate measured on" label, key 134 of the unqualified ml type.
 */
using Taldetec.Api.MultiLang;
using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Nodes
{
    class FlowMaximumDateNode : ILocalizationText
    {
        public string Text
        {
            get { return MultiLangBase<ml>.ml_string(134, "Max. flow rate measured on"); }
        }
    }
}
