using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Summary
{
    /// <summary>
    /// The <see langword="interface"/> for general page localization of the editor "general".
    /// </summary>
    internal interface IHeatEditorPageGeneralSummary
    {
        #region Public Propertie(s)

        /// <summary>
        /// Gets the localization of the serial number.
        /// </summary>
        ILocalizationText SerialNumber { get; }

        /// <summary>
        /// Gets the localization of the installation location
        /// </summary>
        ILocalizationText InstallationLocation { get; }

        /// <summary>
        /// Gets the localization of the location.
        /// </summary>
        IPropertyText Location { get; }

        /// <summary>
        /// Gets the localization of the software version.
        /// </summary>
        ILocalizationText SoftwareVersion { get; }

        /// <summary>
        /// Gets the localization of the start date.
        /// </summary>
        ILocalizationText StartDate { get; }

        /// <summary>
        /// Gets the localization of the battery rest lifetime.
        /// </summary>
        ILocalizationText BatteryRestLifeTime { get; }

        /// <summary>
        /// Gets the localization of the article number.
        /// </summary>
        IPropertyText ArticleNumber { get; }

        /// <summary>
        /// Gets the localization of the heat carrier.
        /// </summary>
        ILocalizationText HeatCarrier { get; }

        /// <summary>
        /// Gets the localization of the device date.
        /// </summary>
        ILocalizationText DeviceDate { get; }

        /// <summary>
        /// Gets the localization of the error date.
        /// </summary>
        ILocalizationText ErrorDate { get; }

        /// <summary>
        /// Gets the localization of the error code.
        /// </summary>
        ILocalizationText ErrorCode { get; }

        /// <summary>
        /// Gets the localization of the title of the chanel data.
        /// </summary>
        IPropertyText ChanDataTitle { get; }

        /// <summary>
        /// Gets the localization of the chanel serial number.
        /// </summary>
        ILocalizationText ChanSerialNumber { get; }

        /// <summary>
        /// Gets the localization of the medium.
        /// </summary>
        ILocalizationText Medium { get; }

        /// <summary>
        /// Gets the localization of the pulse value.
        /// </summary>
        ILocalizationText PulseValue { get; }

        /// <summary>
        /// Gets the localization of the M-Bus primary address.
        /// </summary>
        ILocalizationText MBusPrimAddr { get; }

        /// <summary>
        /// Gets the localization of the M-Bus secondary address.
        /// </summary>
        ILocalizationText MBusSecAddr { get; }

        /// <summary>
        /// Gets the localization of the pulse input.
        /// </summary>
        ILocalizationText PulseInput { get; }

        /// <summary>
        /// Gets the localization of the pulse input filter.
        /// </summary>
        ILocalizationText PulseInputFilter { get; }

        #endregion // Public Propertie(s)
    }
}
