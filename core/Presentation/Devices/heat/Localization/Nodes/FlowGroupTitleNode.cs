/*
 * Returns the "Maximum flow" group heading, key 132 of the unqualified ml type.
 */
using Taldetec.Api.MultiLang;
using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Nodes
{
    class FlowGroupTitleNode : ILocalizationText
    {
        public string Text
        {
            get { return MultiLangBase<ml>.ml_string(132, "Maximum flow"); }
        }
    }
}
