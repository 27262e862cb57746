/*
 * Returns "Meter reading on {0}", key 34 of Taldetec.Api.ml; this getter leaves the {0} slot
 * unfilled, so any value has to be formatted in after Text is read.
 */
using Taldetec.Api.MultiLang;
using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Nodes
{
    class StatisticsMonthNode : ILocalizationText
    {
        public string Text
        {
            get { return MultiLangBase<Taldetec.Api.ml>.ml_string(34, "Meter reading on {0}"); }
        }
    }
}
