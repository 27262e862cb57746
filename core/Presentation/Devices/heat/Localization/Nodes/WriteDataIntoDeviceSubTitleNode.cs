/*
 * Pairs "Writing parameter data..." as Text (key 13 of Taldetec.Api.ml) with "Reading parameter
 * data back..." as Result (key 15023 of the unqualified ml type), so the two properties draw on
 * different types.
 */
using Taldetec.Api.MultiLang;
using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Nodes
{
    class WriteDataIntoDeviceSubTitleNode : ILocalizationResultText
    {
        public string Text
        {
            get { return MultiLangBase<Taldetec.Api.ml>.ml_string(13, "Writing parameter data..."); }
        }

        public string Result
        {
            get { return MultiLangBase<ml>.ml_string(15023, "Reading parameter data back..."); }
        }
    }
}
