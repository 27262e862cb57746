using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Summary.Interfaces
{
    /// <summary>
    /// The <see langword="interface"/> for navigation localization.
    /// </summary>
    internal interface INavigationSummary
    {
        #region Public Propertie(s)

        /// <summary>
        /// Gets the localization of general.
        /// </summary>
        ILocalizationText General { get; }

        /// <summary>
        /// Gets the localization of the device information.
        /// </summary>
        ILocalizationText DeviceInformation { get; }

        /// <summary>
        /// Gets the localization of the meter readings.
        /// </summary>
        ILocalizationText MeterReadings { get; }

        /// <summary>
        /// Gets the localization of the statistical values.
        /// </summary>
        ILocalizationText StatisticalValues { get; }

        /// <summary>
        /// Gets the localization of the radio settings.
        /// </summary>
        ILocalizationText RadioSettings { get; }

        /// <summary>
        /// Gets the localization of the parameter settings.
        /// </summary>
        ILocalizationText ParameterSettings { get; }

        #endregion // Public Propertie(s)
    }
}
