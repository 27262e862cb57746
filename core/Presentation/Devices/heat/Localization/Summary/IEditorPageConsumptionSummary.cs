using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Summary
{
    /// <summary>
    /// The <see langword="interface"/> for consumption localization of the editor "meter readings".
    /// </summary>
    internal interface IEditorPageConsumptionSummary
    {
        #region Public Propertie(s)

        /// <summary>
        /// Gets the localization of the current consumption value.
        /// </summary>
        ILocalizationText CurrentConsumptionValue { get; }

        /// <summary>
        /// Gets the localization of the last cut off date.
        /// </summary>
        ILocalizationText LastCutOffDate { get; }

        /// <summary>
        /// Gets the localization of the last cut off value.
        /// </summary>
        ILocalizationText LastCutOffValue { get; }

        /// <summary>
        /// Gets the localization of the cut off date.
        /// </summary>
        ILocalizationText CutOffDate { get; }

        /// <summary>
        /// Gets the localization of the max temperature title.
        /// </summary>
        ILocalizationText MaxTemperatureTitle { get; }

        /// <summary>
        /// Gets the localization of the flow group title.
        /// </summary>
        ILocalizationText FlowGroupTitle { get; }

        /// <summary>
        /// Gets the localization of the forward.
        /// </summary>
        ILocalizationText Forward { get; }

        /// <summary>
        /// Gets the localization of the return.
        /// </summary>
        ILocalizationText Return { get; }

        /// <summary>
        /// Gets the localization of the max temperature.
        /// </summary>
        ILocalizationText MaxTemperature { get; }

        /// <summary>
        /// Gets the localization of the flow maximum.
        /// </summary>
        ILocalizationText FlowMaximum { get; }

        /// <summary>
        /// Gets the localization of the flow maximum date.
        /// </summary>
        ILocalizationText FlowMaximumDate { get; }

        /// <summary>
        /// Gets the localization of the max temperature date.
        /// </summary>
        ILocalizationText MaxTemperatureDate { get; }

        /// <summary>
        /// Gets the localization of the duration exceedance.
        /// </summary>
        ILocalizationText DurationExceedance { get; }

        #endregion // Public Propertie(s)
    }
}
