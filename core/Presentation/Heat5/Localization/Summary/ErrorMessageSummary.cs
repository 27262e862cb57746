/*
 * Collects localized error-message texts into one IErrorMessageSummary object. The constructor
 * creates one node per message and stores it in a property with a private setter, so each property
 * is set once per instance and cannot be replaced from outside. The nodes come from the heat
 * device localization namespace, while the class sits among the Heat5 summaries and inherits from
 * BaseProviderSummary.
 */
using Taldetec.Presentation.Devices.heat.Localization.Nodes;
using Taldetec.Presentation.Localization.Interfaces;
using Taldetec.Presentation.Localization.Summary;

namespace Taldetec.Presentation.Heat5.Localization.Summary
{
	internal class ErrorMessageSummary : BaseProviderSummary, IErrorMessageSummary
	{
        #region IErrorMessageSummary Members

        /// <summary>
        /// All seventeen properties are assigned in the constructor, so none is null once an
        /// instance exists.
        /// </summary>
        public ILocalizationText ConnectionNotAvailable { get; private set; }
        public ILocalizationText DateMismatch { get; private set; }
        public ILocalizationText CompareWasNotOk { get; private set; }
        public ILocalizationText InvalidIdentificationData { get; private set; }
        public ILocalizationText NoDataForWrite { get; private set; }
        public ILocalizationText NotCompatibleDataSets { get; private set; }
        public ILocalizationText NotCompatibleDevice { get; private set; }
        public ILocalizationText NotExpectedAnswer { get; private set; }
        public ILocalizationText NotSupportedDevice { get; private set; }
        public ILocalizationText ProcessAborted { get; private set; }
        public ILocalizationText TryAgain { get; private set; }
        public ILocalizationText UnexpectedError { get; private set; }
        public ILocalizationText MBusPrimAddrNotValid { get; private set; }
        public ILocalizationText MBusPrimAddrNotUniq { get; private set; }
        public ILocalizationText ChannelIdentNrNotUniq { get; private set; }
        public ILocalizationText ChannelIdentNrNull { get; private set; }
        public ILocalizationText CantCreateNewExecQueue { get; private set; }

        #endregion

		/// <summary>
		/// Each instance builds new node objects, so two summaries do not share nodes. A new
		/// message needs both a property and an assignment here, or it stays null.
		/// </summary>
		public ErrorMessageSummary()
		{
            ConnectionNotAvailable = new ErrorMessageConnectionNotAvailable();
            DateMismatch = new ErrorMessageDateMismatch();
            CompareWasNotOk = new ErrorMessageCompareWasNotOkNode();
            InvalidIdentificationData = new ErrorMessageInvalidIdentificationDataNode();
            NoDataForWrite = new ErrorMessageNoDataForWriteNode();
            NotCompatibleDataSets = new ErrorMessageNotCompatibleDataSetsNode();
            NotCompatibleDevice = new ErrorMessageNotCompatibleDeviceNode();
            NotExpectedAnswer = new ErrorMessageNotExpectedAnswerNode();
            NotSupportedDevice = new ErrorMessageNotSupportedDeviceNode();
            ProcessAborted = new ErrorMessageProcessAbortedNode();
            TryAgain = new ErrorMessageTryAgainNode();
            UnexpectedError = new ErrorMessageUnexpectedErrorNode();
            MBusPrimAddrNotValid = new ErrorMessageMBusPrimAddrNotValid();
            MBusPrimAddrNotUniq = new ErrorMessageMBusPrimAddrNotUniq();
            ChannelIdentNrNotUniq = new ErrorMessageChannelIdentNrNotUniq();
            ChannelIdentNrNull = new ErrorMessageChannelIdentNrNull();
            CantCreateNewExecQueue = new ErrorMessageCantCreateNewExecQueueNode();
		}
	}
}
