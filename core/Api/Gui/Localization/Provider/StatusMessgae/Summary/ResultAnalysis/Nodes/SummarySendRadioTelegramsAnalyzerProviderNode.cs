/*
 * Supplies the localized result texts for analysing a send-radio-telegrams action. These cover
 * success, warning, error and fatal-error outcomes plus three connection or transfer failure
 * cases. All seven nodes are created in the constructor into readonly fields. The explicit
 * ISummarySendRadioTelegramsAnalyzerProviderNode getters return them as IPropertyText, so each
 * getter hands back the same object on every call.
 */
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Action_Result.Error;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Action_Result.Failed;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Action_Result.FatalError;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Action_Result.Success;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Action_Result.Warning;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Summary.ResultAnalysis.Nodes.Interfaces;
using Taldetec.Api.Gui.Localization.BaseLib.Properties;

namespace Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Summary.ResultAnalysis.Nodes
{
    public sealed class SummarySendRadioTelegramsAnalyzerProviderNode : ISummarySendRadioTelegramsAnalyzerProviderNode
    {
        #region private fields

        private readonly SuccessSendRadioTelegramsProviderNode _success;
        private readonly WarningSendRadioTelegramsFailedProviderNode _warning;
        private readonly ErrorSendRadioTelegramsFailedProviderNode _error;
        private readonly FatalErrorSendRadioTelegramsFailedProviderNode _fatalError;
        /// <summary>
        /// These three failure nodes use the general Failed types that the other analyzer providers
        /// also create. This provider still creates its own instances of them.
        /// </summary>
        private readonly FailedConnectionBrokenProviderNode _connectionBroken;
        private readonly FailedConnectionNotEstablishedProviderNode _connectionNotEstablished;
        private readonly FailedNotAllDataPackagesReceivedProviderNode _notAllDataPackagesReceived;

        #endregion

        /// <summary>
        /// Because the fields are readonly, this constructor is the only place they can be set. A
        /// new entry in the interface needs both a field initialised here and a matching getter
        /// below.
        /// </summary>
        public SummarySendRadioTelegramsAnalyzerProviderNode()
        {
            _success = new SuccessSendRadioTelegramsProviderNode();
            _warning = new WarningSendRadioTelegramsFailedProviderNode();
            // This node has the same type as the SendRadioTelegrams entry of
            // SummaryActionResultErrorProviderNode, but it is a distinct object created just for
            // this analyzer.
            _error = new ErrorSendRadioTelegramsFailedProviderNode();
            _fatalError = new FatalErrorSendRadioTelegramsFailedProviderNode();
            _connectionBroken = new FailedConnectionBrokenProviderNode();
            _connectionNotEstablished = new FailedConnectionNotEstablishedProviderNode();
            _notAllDataPackagesReceived = new FailedNotAllDataPackagesReceivedProviderNode();
        }

        #region ISummarySendRadioTelegramsAnalyzerProviderNode

        /// <summary>
        /// The getters are explicit interface members, so a reference typed as
        /// SummarySendRadioTelegramsAnalyzerProviderNode must be cast to the interface before these
        /// texts can be read.
        /// </summary>
        IPropertyText ISummarySendRadioTelegramsAnalyzerProviderNode.Successfully
        {
            get { return _success; }
        }

        IPropertyText ISummarySendRadioTelegramsAnalyzerProviderNode.Warning
        {
            get { return _warning; }
        }

        IPropertyText ISummarySendRadioTelegramsAnalyzerProviderNode.Error
        {
            get { return _error; }
        }

        IPropertyText ISummarySendRadioTelegramsAnalyzerProviderNode.FatalError
        {
            get { return _fatalError; }
        }

        IPropertyText ISummarySendRadioTelegramsAnalyzerProviderNode.ConnectionBroken
        {
            get { return _connectionBroken; }
        }

        IPropertyText ISummarySendRadioTelegramsAnalyzerProviderNode.ConnectionNotEstablished
        {
            get { return _connectionNotEstablished; }
        }

        IPropertyText ISummarySendRadioTelegramsAnalyzerProviderNode.NotAllDataPackagesReceived
        {
            get { return _notAllDataPackagesReceived; }
        }

        #endregion
    }
}
