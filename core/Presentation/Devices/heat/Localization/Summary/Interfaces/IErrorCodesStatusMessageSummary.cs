namespace Taldetec.Presentation.Devices.heat.Localization.Summary.Interfaces
{
    /// <summary>
    /// The <see langword="interface"/> for error code status messages localization.
    /// </summary>
    internal interface IErrorCodesStatusMessageSummary
    {
        /// <summary>
        /// Gets the localization of an device error.
        /// </summary>
        string DeviceErrorCode01 { get; }

        /// <summary>
        /// Gets the localization of an device error.
        /// </summary>
        string DeviceErrorCode06 { get; }

        /// <summary>
        /// Gets the localization of an device error.
        /// </summary>
        string DeviceErrorCode07 { get; }
        
        /// <summary>
        /// Gets the localization of an device error.
        /// </summary>
        string DeviceErrorCode08 { get; }
        
        /// <summary>
        /// Gets the localization of an device error.
        /// </summary>
        string DeviceErrorCode09 { get; }
    }
}
