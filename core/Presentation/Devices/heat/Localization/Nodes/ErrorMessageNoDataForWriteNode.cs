/*
 * Returns the "no changes are necessary" notice, key 24 of Taldetec.Api.ml, stating that the meter
 * already matches the displayed data.
 */
using Taldetec.Api.MultiLang;
using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Nodes
{
    class ErrorMessageNoDataForWriteNode : ILocalizationText
    {
        public string Text
        {
            get { return MultiLangBase<Taldetec.Api.ml>.ml_string(24, "No changes are necessary. The data in the meter are in accordance with the displayed data."); }
        }
    }
}
