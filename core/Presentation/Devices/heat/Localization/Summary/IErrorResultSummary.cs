using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Summary
{
    /// <summary>
    /// The <see langword="interface"/> for error result localization of the result panel control.
    /// </summary>
    internal interface IErrorResultSummary
    {
        /// <summary>
        /// The texts for read and parameter errors, each in a normal and a fatal form.
        /// </summary>
        ILocalizationText ReadDeviceError { get; }
        ILocalizationText ReadDeviceFatalError { get; }
        ILocalizationText ParamDeviceError { get; }
        ILocalizationText ParamDeviceFatalError { get; }     
    }
}
