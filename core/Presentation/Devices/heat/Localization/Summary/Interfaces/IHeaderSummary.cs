using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Summary.Interfaces
{
    /// <summary>
    /// The <see langword="interface"/> for header localization.
    /// </summary>
    internal interface IHeaderSummary
    {
        #region Public Propertie(s)

        /// <summary>
        /// Gets the localization of the serial number.
        /// </summary>
        ILocalizationText SerialNumber { get; }

        #endregion // Public Propertie(s)
    }
}
