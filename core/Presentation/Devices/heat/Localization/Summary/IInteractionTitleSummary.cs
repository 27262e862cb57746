using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Summary
{
    /// <summary>
    /// The <see langword="interface"/> for interaction title localization of the result panel control.
    /// </summary>
    internal interface IInteractionTitleSummary
    {
        /// <summary>
        /// Titles for the read and the parameterize interactions.
        /// </summary>
        ILocalizationText ReadDeviceTitle { get; }
        ILocalizationText ParamDeviceTitle { get; }
    }
}
