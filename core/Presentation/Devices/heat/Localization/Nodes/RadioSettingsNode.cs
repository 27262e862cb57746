/*
 * Returns the "Radio settings" heading, key 40 of the unqualified ml type rather than
 * Taldetec.Api.ml.
 */
using Taldetec.Api.MultiLang;
using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Nodes
{
    class RadioSettingsNode : ILocalizationText
    {
        public string Text
        {
            get { return MultiLangBase<ml>.ml_string(40, "Radio settings"); }
        }
    }
}
