/*
 * Gathers the localized error-message texts shown in an action summary, ranging from connection
 * problems and device mismatches to aborted processes and internal errors. The constructor calls
 * InitInstance, which fills every property with a new message node. The private setters mean
 * nothing outside this class can swap them afterwards. The properties are public rather than
 * explicit interface members, so they can be read through the class type as well as through
 * ISummaryActionMessagesProviderNode.
 */
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Error_Messages;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Error_Messages.Interfaces;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Summary.Error_Messages.Interfaces;
using Taldetec.Api.Gui.Localization.BaseLib.Properties;

namespace Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Summary.Error_Messages
{
    public sealed class SummaryActionMessagesProviderNode : ISummaryActionMessagesProviderNode
    {
        #region ISumaryActionMessagesProviderNode

        public IPropertyText ConnectionNotAvailable { get; private set; }

        public IPropertyText DateMismatch { get; private set; }

        public IPropertyText CompareWasNotOk { get; private set; }

        public IPropertyText DeviceNotEqualIdentification { get; private set; }

        public IPropertyText NoDataForWrite { get; private set; }

        public IPropertyText NotCompatibleDataSets { get; private set; }

        public IPropertyText NotCompatibleDevice { get; private set; }

        public IPropertyText NotExpectedAnswer { get; private set; }

        public IPropertyText NotSupportedDevice { get; private set; }

        public IPropertyText ProcessAborted { get; private set; }

        public IPropertyText TryAgain { get; private set; }

        public IPropertyText UnexpectedError { get; private set; }

        public IPropertyText InternalError { get; private set; }

        /// <summary>
        /// This is the one entry not typed as IPropertyText. It uses its own node interface, so
        /// callers get whatever IErrorMessageNotCompatibleCloneDeviceProviderNode exposes rather
        /// than plain IPropertyText access.
        /// </summary>
        public IErrorMessageNotCompatibleCloneDeviceProviderNode NotCompatibleCloneDevice { get; private set; }

        #endregion

        public SummaryActionMessagesProviderNode()
        {
            InitInstance();
        }

        #region InitInstance

        /// <summary>
        /// Every property gets a fresh node, so two SummaryActionMessagesProviderNode instances
        /// never share message objects. A property added to the interface must also be assigned
        /// here, or it stays null.
        /// </summary>
        private void InitInstance()
        {
            ConnectionNotAvailable = new ErrorMessageConnectionNotAvailableProviderNode();

            DateMismatch = new ErrorMessageDateMismatch();

            CompareWasNotOk = new ErrorMessageCompareWasNotOkProviderNode();

            DeviceNotEqualIdentification = new ErrorMessageDeviceNotEqualIdentificationProviderNode();

            NoDataForWrite = new ErrorMessageNoDataForWriteProviderNode();

            NotCompatibleDataSets = new ErrorMessageNotCompatibleDataSetsProviderNode();

            NotCompatibleDevice = new ErrorMessageNotCompatibleDeviceProviderNode();

            NotExpectedAnswer = new ErrorMessageNotExpectedAnswerProviderNode();

            NotSupportedDevice = new ErrorMessageNotSupportedDeviceProviderNode();

            ProcessAborted = new ErrorMessageProcessAbortedProviderNode();

            TryAgain = new ErrorMessageTryAgainProviderNode();

            UnexpectedError = new ErrorMessageUnexpectedErrorProviderNode();

            InternalError = new ErrorMessageInternalErrorProviderNode();

            NotCompatibleCloneDevice = new ErrorMessageNotCompatibleCloneDeviceProviderNode();
        }

        #endregion
    }
}
