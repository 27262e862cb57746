/*
 * Supplies the "Electronic error" text for key 15018, using the ml type as the compiler resolves
 * it unqualified here rather than Taldetec.Api.ml.
 */
using Taldetec.Api.MultiLang;
using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Nodes
{
    class ElectronicFailureNode : ILocalizationText
    {
        public string Text
        {
            get { return MultiLangBase<ml>.ml_string(15018, "Electronic error"); }
        }
    }
}
