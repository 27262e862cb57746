/*
 * Collects the localized texts for error messages, each a read-only ILocalizationText. They cover
 * connection, device compatibility, data comparison, writing, execution queue and process
 * failures.
 */
using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Heat5.Localization.Summary
{
    internal interface IErrorMessageSummary
    {
        ILocalizationText ConnectionNotAvailable { get; }
        ILocalizationText DateMismatch { get; }
        ILocalizationText NotSupportedDevice { get; }
        ILocalizationText NotCompatibleDataSets { get; }
        ILocalizationText CompareWasNotOk { get; }
        ILocalizationText NoDataForWrite { get; }
        ILocalizationText NotCompatibleDevice { get; }
        ILocalizationText NotExpectedAnswer { get; }
        ILocalizationText CantCreateNewExecQueue { get; }
        ILocalizationText InvalidIdentificationData { get; }
        ILocalizationText ProcessAborted { get; }
        ILocalizationText UnexpectedError { get; }

        /// <summary>
        /// Kept apart from the failure texts above.
        /// </summary>
        ILocalizationText TryAgain { get; }

        /// <summary>
        /// Texts for M-Bus primary address checks: one for an invalid address, one for an address
        /// that is not unique.
        /// </summary>
        ILocalizationText MBusPrimAddrNotValid { get; }
        ILocalizationText MBusPrimAddrNotUniq { get; }

        /// <summary>
        /// Texts for channel identification number checks: a number that is not unique, and a null
        /// number.
        /// </summary>
        ILocalizationText ChannelIdentNrNotUniq { get; }
        ILocalizationText ChannelIdentNrNull { get; }
    }
}
