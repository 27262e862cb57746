using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Summary
{
    /// <summary>
    /// The <see langword="interface"/> for successful result localization of the result panel control.
    /// </summary>
    internal interface ISuccessResultSummary
    {
        /// <summary>
        /// Texts shown when reading, parameterizing or forwarding succeeds.
        /// </summary>
        ILocalizationText ReadDevice { get; }
        ILocalizationText ParamDevice { get; }
        ILocalizationText ForwardedDevice { get; }
    }
}
