using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Summary
{
    /// <summary>
    /// The <see langword="interface"/> for interaction sub title localization of the result panel control.
    /// </summary>
    internal interface IInteractionSubTitleSummary
    {
        /// <summary>
        /// Result texts for each interaction step: connecting, reading, writing and verifying data.
        /// </summary>
        ILocalizationResultText EstablishConnection { get; }
        ILocalizationResultText ReadDataFromDevice { get; }
        ILocalizationResultText WriteDataIntoDevice { get; }
        ILocalizationResultText VerifyData { get; }
    }
}
