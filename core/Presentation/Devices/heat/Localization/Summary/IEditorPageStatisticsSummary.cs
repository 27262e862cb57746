using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Summary
{
    /// <summary>
    /// The <see langword="interface"/> for statistical value localization of the editor "statistical values".
    /// </summary>
    internal interface IEditorPageStatisticsSummary
    {
        #region Public Propertie(s)

        /// <summary>
        /// Gets the localization of the statistics month nodes.
        /// </summary>
        ILocalizationText StatisticsMonthNode { get; }

        #endregion // Public properties
    }
}
