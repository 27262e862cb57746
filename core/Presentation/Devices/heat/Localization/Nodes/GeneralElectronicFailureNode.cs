/*
 * Returns the "Hardware error" text, key 6104 of Taldetec.Data.ml, fetched again on each read of
 * Text.
 */
using Taldetec.Api.MultiLang;
using Taldetec.Data;
using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Nodes
{
    class GeneralElectronicFailureNode : ILocalizationText
    {
        public string Text
        {
            get { return MultiLangBase<Taldetec.Data.ml>.ml_string(6104, "Hardware error"); }
        }
    }
}
