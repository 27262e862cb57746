/*
 * Turns the record of one finished device interaction into a status text and a status level for
 * the user. A derived class first fills the protected text properties from its localized provider
 * node. RunAnalyze then picks a base text from the exit state, severity and last sequences, and on
 * an error exit adds a detail text chosen from the error argument, trying clone-specific details
 * first. Placeholders are stripped last, and any exception inside the run is swallowed and
 * reported only as a false return. StatusText and StatusLevel hold the result for callers reading
 * through IAnalyzeResult.
 */
using System;
using Taldetec.Api.Common.Commands;
using Taldetec.Api.Threading;
using Taldetec.Api.Gui.Design.Common.Model.Components.Notification;
using Taldetec.Api.Gui.Design.Devices.Presenter.InteractionManagement.Interfaces;
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Summary.Error_Messages;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Summary.Error_Messages.Interfaces;
using static Taldetec.Api.Core.ErrorEventArgs;
namespace Taldetec.Api.Gui.Design.Devices.Presenter.InteractionManagement
{
    // internal for test proposes
    internal abstract class AnalyzeBase : IAnalyzeBase, IAnalyzeResult
    {
        /// <summary>
        /// Detail-message provider used only while building error texts. RunAnalyze creates a fresh
        /// one on each error run, so GetAdditionalErrorText and GetCloneDeviceAdditionalText must
        /// only run after that assignment. Derived classes declare their own field of the same
        /// name, and that field is separate from this one.
        /// </summary>
        private ISummaryActionMessagesProviderNode _mlaNode;

        #region Properties

        /// <summary>
        /// Collector whose exit state, severity, error argument, sequences and command drive every
        /// decision below; the constructor and SetInteractionDetails keep it from being null.
        /// </summary>
        private ICollectorResult InteractionDetails { get; set; }

        /// <summary>
        /// Rebuilt from scratch on every RunAnalyze call, and detail lookups may overwrite it with
        /// the internal-error text.
        /// </summary>
        public string StatusText { get; private set; }

        public Enums.StatusLevel StatusLevel { get; private set; }

        /// <summary>
        /// The text properties can be set only by derived classes and read only here. Each derived
        /// class must assign every text that the chosen path reads, because a null text throws
        /// inside RunAnalyze and turns the run into a false return.
        /// </summary>
        protected IPropertyText Successfully { private get; set; }

        protected IPropertyText Warning { private get; set; }

        protected IPropertyText Error { private get; set; }

        protected IPropertyText FatalError { private get; set; }

        protected IPropertyText ConnectionBroken { private get; set; }

        protected IPropertyText ConnectionNotEstablished { private get; set; }

        protected IPropertyText NotAllDataPackagesReceived { private get; set; }

        protected IPropertyText IncompatiblePluginInformation { private get; set; }
        #endregion

        #region Constructor
        protected AnalyzeBase(ICollectorResult interactionDetails_)
        {
            // Rejecting null here lets every later read of InteractionDetails skip a null check.
            if (interactionDetails_ == null) { throw new ArgumentNullException("interactionDetails_"); }

            InteractionDetails = interactionDetails_;
        }
        #endregion

        #region SetInteractionDetails
        /// <summary>
        /// Swaps in another collector so the same analyzer and its texts can run again. A null
        /// argument is ignored and the previous collector stays in place.
        /// </summary>
        internal void SetInteractionDetails(ICollectorResult interactionDetails_)
        {
            if (interactionDetails_ != null) { InteractionDetails = interactionDetails_; }
        }
        #endregion

        #region RunAnalyze

        /// <summary>
        /// Returns true when the texts were built and false if any step threw; in that case
        /// StatusText and StatusLevel keep whatever values they had reached. Call it only after the
        /// derived constructor has assigned the texts.
        /// </summary>
        public bool RunAnalyze()
        {
            bool okay = true;
         
            try
            {
                // The base text and level are set first, because the detail text below is added to
                // this base text or may replace it.
                SetStatusTextAndLevel();

                if (InteractionDetails.SequenceExitState == InteractionExit.Error)
                {
                    string additionalText = null;

                    // A new node on each error run supplies the localized detail texts that both
                    // lookup methods read.
                    _mlaNode = new SummaryActionMessagesProviderNode();

                    // Clone commands try their own detail texts first, and an empty result falls
                    // through to the generic mapping.
                    if (InteractionDetails.Command.CommandType == ECommandType.CloneDevice)
                    {
                        additionalText = GetCloneDeviceAdditionalText();
                    }

                    if (string.IsNullOrEmpty(additionalText))
                    {
                        additionalText = GetAdditionalErrorText();
                    }

                    // Lookups that return empty end here with the raw error argument as the
                    // detail, and that includes the cases that switched StatusText to the
                    // internal-error text. For example, DataSetIsNull yields the internal-error
                    // text, a newline and the string DataSetIsNull.
                    if (string.IsNullOrEmpty(additionalText))
                    {
                        additionalText = InteractionDetails.ErrorArgument;
                    }

                    // A base text containing @1 gets the detail at that spot behind a newline;
                    // otherwise the detail goes on a new line at the end. For example, the base
                    // text 'Write failed @1' with the detail 'Try again' becomes 'Write failed ',
                    // then a newline, then 'Try again'.
                    if (StatusText.Contains("@1"))
                    {
                        StatusText = StatusText.Replace("@1", Environment.NewLine + additionalText);
                    }
                    else
                    {
                        StatusText = StatusText + Environment.NewLine + additionalText;
                    }
                }

                // This removes placeholders left by the non-error paths. "(@1)" must go before
                // "@1", or an empty pair of parentheses would remain.
                StatusText = StatusText.Replace("(@1)", string.Empty)
                    .Replace("@1", string.Empty);

                // Format markers {0} to {3} are deleted rather than filled, since no values are
                // ever supplied for them.
                StatusText = StatusText.Replace("{0}", string.Empty)
                    .Replace("{1}", string.Empty)
                    .Replace("{2}", string.Empty)
                    .Replace("{3}", string.Empty);

            }
            catch
            {
                // Any exception, for instance from a null text property or a null Command, is
                // reported only through this flag.
                okay = false;
            }

            return okay;
        }

        /// <summary>
        /// Resets the result before choosing. An exit state other than Success, Failed or Error
        /// leaves the level at Initialize and the text empty.
        /// </summary>
        private void SetStatusTextAndLevel()
        {
            StatusLevel = Enums.StatusLevel.Initialize;
            StatusText = string.Empty;

            switch (InteractionDetails.SequenceExitState)
            {
                case InteractionExit.Success:
                    SetStatusTextAndLevelOnSuccess();
                    break;
                case InteractionExit.Failed:
                    SetStatusTextAndLevelOnFailed();
                    break;
                case InteractionExit.Error:
                    SetStatusTextAndLevelOnError();
                    break;

            }
        }

        /// <summary>
        /// The level follows the collector's package flag: true gives Okay and false gives Waiting.
        /// </summary>
        private void SetStatusTextAndLevelOnSuccess()
        {
            StatusLevel = InteractionDetails.DataPackagesExpected
                ? Enums.StatusLevel.Okay
                : Enums.StatusLevel.Waiting;

            // Manual radio generation without the package flag is shown as information with the
            // incompatible-plugin text, so this path needs IncompatiblePluginInformation to be
            // assigned by the derived class.
            if ((!InteractionDetails.DataPackagesExpected) && (InteractionDetails.Command.CommandType == ECommandType.ManualRadioGeneration))
            {
                StatusLevel = Enums.StatusLevel.Information;
                StatusText = IncompatiblePluginInformation.Text;
            }
            else if (InteractionDetails.Command.CommandType == ECommandType.ReadRadioTelegrams
                || InteractionDetails.Command.CommandType == ECommandType.ReadRadioTelegramsLegacy
                || InteractionDetails.Command.CommandType == ECommandType.SendRadioTelegrams)
            {
                // Radio telegram commands always show the success text, even when the level set
                // above is Waiting.
                StatusText = Successfully.Text;
            }
            else
            {
                // Other commands show the success text only when the package flag is true, and
                // otherwise the not-all-packages text.
                StatusText = InteractionDetails.DataPackagesExpected
                    ? Successfully.Text
                    : NotAllDataPackagesReceived.Text;
            }
        }

        /// <summary>
        /// Failed exits always get the Waiting level, and the text depends on how far the sequence
        /// got.
        /// </summary>
        private void SetStatusTextAndLevelOnFailed()
        {
            StatusLevel = Enums.StatusLevel.Waiting;

            // Ending with OpenConnection as the last finished step selects the not-established
            // text, and this check is made before the next one.
            if (InteractionDetails.LastFinishedSequence == EAction.OpenConnection)
            {
                StatusText = ConnectionNotEstablished.Text;
            }
            else if (InteractionDetails.LastFinishedSequence == InteractionDetails.LastStartedSequence)
            {
                // A last finished sequence equal to the last started one selects the
                // broken-connection text, and any other pair falls back to the warning text.
                StatusText = ConnectionBroken.Text;
            }
            else
            {
                StatusText = Warning.Text;
            }
        }

        /// <summary>
        /// Maps severity to a base text and level. Lite gives an empty text at Information level,
        /// so the detail added later becomes the whole message after a leading newline. Any
        /// severity not listed, including Fatal, is treated as fatal.
        /// </summary>
        private void SetStatusTextAndLevelOnError()
        {
            switch (InteractionDetails.ErrorLevel)
            {
                case ESeverity.Lite:
                    StatusText = string.Empty;
                    StatusLevel = Enums.StatusLevel.Information;
                    break;
                case ESeverity.Warning:
                    StatusText = Warning.Text;
                    StatusLevel = Enums.StatusLevel.Waiting;
                    break;
                case ESeverity.Error:
                    StatusText = Error.Text;
                    StatusLevel = Enums.StatusLevel.Error;
                    break;
                default:
                    StatusText = FatalError.Text;
                    StatusLevel = Enums.StatusLevel.Fatal;
                    break;
            }
        }

        /// <summary>
        /// Maps the error argument to a localized detail line. Arguments treated as internal errors
        /// replace StatusText with the internal-error text and return empty, which makes RunAnalyze
        /// fall back to the raw argument. Arguments not listed get the process-aborted text at
        /// Fatal severity and the try-again text at any other severity.
        /// </summary>
        private string GetAdditionalErrorText()
        {
            string additionalText;

            switch (InteractionDetails.ErrorArgument)
            {
                case "WriteException":
                    additionalText = _mlaNode.TryAgain.Text;
                    break;
                case "DataSetIsNull":
                case "NotValidInputDataSet":
                case "NotValidCompareDataSet":
                case "CantCreateNewExecQueue":
                case "ExceptionWasThrown":
                    StatusText = _mlaNode.InternalError.Text;
                    additionalText = string.Empty;
                    break;
                case "NoDataForWrite":
                    additionalText = _mlaNode.NoDataForWrite.Text;
                    break;
                case "NoYearlyModeWhenDisabledCutOffDate":
                    StatusText = _mlaNode.InternalError.Text;
                    additionalText = string.Empty;
                    break;
                case "CompareWasNotOk":
                    additionalText = _mlaNode.CompareWasNotOk.Text;
                    break;
                case "NotCompatibleDevice":
                    additionalText = _mlaNode.NotCompatibleDevice.Text;
                    break;
                case "IncompatibleDevice":
                    additionalText = _mlaNode.NotCompatibleCloneDevice.Text;
                    break;
                case "NotCompatibleDataSets":
                    additionalText = _mlaNode.NotCompatibleDataSets.Text;
                    break;
                case "CantIdentifyAlgorithm":
                case "IdentificationDataIsNull":
                case "InvalidIdentificationData":
                case "CantIdentifyDualSensor":
                    StatusText = _mlaNode.InternalError.Text;
                    additionalText = string.Empty;
                    break;
                case "NotAllowedToWriteTemperatureValues":
                case "NotAllowedToWriteReadonlyValues":
                case "NotAllowedToWriteStatisticValues":
                case "NotAllowedDisabledCutOffDayByYearlyMode":
                case "NotExpectedAnswer":
                    StatusText = _mlaNode.InternalError.Text;
                    additionalText = string.Empty;
                    break;
                case "NoAnswerFromDevice":
                    additionalText = _mlaNode.NotExpectedAnswer.Text;
                    break;
                case "NotSupportedDeviceType":
                case "NotSupportedDeviceFamily":
                case "NotSupportedDeviceDescription":
                case "NotSupportedDeviceVersion":
                case "NotSupportedDeviceRamLayout":
                case "InvalidDeviceIdentificationFound":
                    additionalText = _mlaNode.NotSupportedDevice.Text;
                    break;
                case "DifferentDeviceIdentification":
                case "DeviceNotEqualIdentification":
                    additionalText = _mlaNode.DeviceNotEqualIdentification.Text;
                    break;
                case "ConnectionNotAvailable":
                    additionalText = _mlaNode.ConnectionNotAvailable.Text;
                    break;
                case "MismatchingDeviceAndComputerDate":
                    additionalText = _mlaNode.DateMismatch.Text;
                    break;
                case "AMRtoWalkbySwitchingNotPossible":
                    // This case reads a member of the clone-device node rather than its Text, so
                    // non-clone commands get the same radio-system message as the clone lookup.
                    additionalText = _mlaNode.NotCompatibleCloneDevice.RadioSystemIsNotChangeable;
                    break;
                case "CantIdentifyWirelessMode":
                case "CantIdentifySummerAllowed":
                case "CantIdentifyFarSensor":
                case "CantFindAlbatrosIdOrAlbatrosTaldeTecInvalid":
                case "CantIdentifySummerWinterAnalyseBit":
                    additionalText = _mlaNode.NotSupportedDevice.Text;
                    break;
                case "UnknownArgument":
                    additionalText = _mlaNode.TryAgain.Text;
                    break;
                case "K20xFactorMustBeInRange1_255":
                case "K20xFactorMustBeInRange1_999":
                    additionalText = _mlaNode.TryAgain.Text;
                    break;
                case "InconsistentDualSensorSetting":
                    StatusText = _mlaNode.InternalError.Text;
                    additionalText = string.Empty;
                    break;
                default:
                    if (InteractionDetails.ErrorLevel == ESeverity.Fatal)
                    {
                        additionalText = _mlaNode.ProcessAborted.Text;
                    }
                    else
                    {
                        additionalText = _mlaNode.TryAgain.Text;
                    }
                    break;
            }
            return additionalText;
        }

        /// <summary>
        /// Detail lookup for clone commands only, and it needs _mlaNode to exist already. Several
        /// algorithm and factor arguments share one algorithm message. Any argument not listed
        /// returns empty, so RunAnalyze tries the generic lookup next.
        /// </summary>
        private string GetCloneDeviceAdditionalText()
        {
            string additionalText;

            switch (InteractionDetails.ErrorArgument)
            {
                case "DifferentDeviceIdentification":
                case "DeviceNotEqualIdentification":
                case "IncompatibleDevice":
                    additionalText = _mlaNode.NotCompatibleCloneDevice.Text;
                    break;
                case "NotCompatibleAlgorithm":
                    additionalText = _mlaNode.NotCompatibleCloneDevice.NotCompatibleAlgorithm;
                    break;
                case "KFactorFor20XAlgorithmOnly":
                    additionalText = _mlaNode.NotCompatibleCloneDevice.NotCompatibleAlgorithm;
                    break;
                case "FactorChangingNeedsSameAlgorithm":
                    additionalText = _mlaNode.NotCompatibleCloneDevice.NotCompatibleAlgorithm;
                    break;
                case "FactorChangingNeedsAlgorithmWHE":
                    additionalText = _mlaNode.NotCompatibleCloneDevice.NotCompatibleAlgorithm;
                    break;
                case "FactorChangingNeedsAlgorithm20x":
                    additionalText = _mlaNode.NotCompatibleCloneDevice.NotCompatibleAlgorithm;
                    break;
                case "DualSensorMustBeAllowed":
                    additionalText = _mlaNode.NotCompatibleCloneDevice.DualSensorMustBeAllowed;
                    break;
                case "NotIdenticalFarSensorSetting":
                case "NoKC2FWhenFarSensorPresent":
                case "NoKC2FWhenSingleSensorMode":
                    additionalText = _mlaNode.NotCompatibleCloneDevice.NotIdenticalFarSensorSetting;
                    break;
                case "NotPossibleToEnableWirelessMode":
                    additionalText = _mlaNode.NotCompatibleCloneDevice.NotPossibleToEnableWirelessMode;
                    break;
                case "ExpectedDeviceWithWirelessSupport":
                    additionalText = _mlaNode.NotCompatibleCloneDevice.ExpectedDeviceWithWirelessSupport;
                    break;
                case "AMRtoWalkbySwitchingNotPossible":
                    additionalText = _mlaNode.NotCompatibleCloneDevice.RadioSystemIsNotChangeable;
                    break;
                case "TargetDeviceHasNotWalkbyMode":
                    additionalText = _mlaNode.NotCompatibleCloneDevice.RadioSystemIsIncompatible;
                    break;
                case "InconsistentSummerWinterSettings":
                case "SummerWinterSuppressionMustBeAllowed":
                case "SummerSuppressionAllowedMustBeSame":
                case "NotCompatibleSummerWinterSettings":
                    additionalText = _mlaNode.NotCompatibleCloneDevice.NotCompatibleSummerWinterSettings;
                    break;
                default:
                    additionalText = string.Empty;
                    break;
            }
            return additionalText;
        }
        #endregion
    }
}
