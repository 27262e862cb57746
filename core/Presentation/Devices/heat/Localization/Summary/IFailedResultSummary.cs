using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Summary
{
    /// <summary>
    /// The <see langword="interface"/> for failed result localization of the result panel control.
    /// </summary>
    internal interface IFailedResultSummary
    {
        /// <summary>
        /// The texts shown when an interaction fails: connection problems, incomplete data
        /// packages, parameterizing or reading.
        /// </summary>
        ILocalizationText ConnectionNotEstablished { get; }
        ILocalizationText ConnectionBroken { get; }
        ILocalizationText NotAllDataPackagesReceived { get; }
        ILocalizationText ParamDevice { get; }
        ILocalizationText ReadDeviceData { get; }
    }
}
