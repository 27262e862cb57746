/*
 * Pairs "Verifying parameter data..." as Text (key 15002) with "Parameter data checked
 * successfully." as Result (key 15003), both from the unqualified ml type.
 */
using Taldetec.Api.MultiLang;
using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Nodes
{
    class VerifyDataSubTitleNode : ILocalizationResultText
    {
        public string Text
        {
            get { return MultiLangBase<ml>.ml_string(15002, "Verifying parameter data..."); }
        }

        public string Result
        {
            get { return MultiLangBase<ml>.ml_string(15003, "Parameter data checked successfully."); }
        }
    }
}
