/*
 * Exposes one statistics-month label node that is created in the constructor and kept behind a
 * private setter, so it stays the same instance for the summary's lifetime.
 */
using Taldetec.Presentation.Devices.heat.Localization.Nodes;
using Taldetec.Presentation.Localization.Interfaces;
using Taldetec.Presentation.Localization.Summary;

namespace Taldetec.Presentation.Devices.heat.Localization.Summary
{
    internal class EditorPageStatisticsSummary : BaseProviderSummary, IEditorPageStatisticsSummary
    {

        public EditorPageStatisticsSummary()
        {
            StatisticsMonthNode = new StatisticsMonthNode();
        }

        public ILocalizationText StatisticsMonthNode { get; private set; }

    }
}
