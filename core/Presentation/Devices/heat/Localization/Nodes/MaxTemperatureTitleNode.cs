/*
 * Returns the "Maximum temperatures" heading, key 37 of Taldetec.Api.ml.
 */
using Taldetec.Api.MultiLang;
using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Nodes
{
    class MaxTemperatureTitleNode : ILocalizationText
    {
        public string Text
        {
            get { return MultiLangBase<Taldetec.Api.ml>.ml_string(37, "Maximum temperatures"); }
        }
    }
}
