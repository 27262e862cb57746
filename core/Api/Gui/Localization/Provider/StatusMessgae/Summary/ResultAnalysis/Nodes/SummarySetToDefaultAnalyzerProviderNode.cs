/*
 * Supplies the localized result texts for analysing a set-to-default action. These cover success,
 * warning, error and fatal-error outcomes and three connection or transfer failure cases. The
 * constructor fills seven readonly fields with new nodes. The explicit
 * ISummarySetToDefaultAnalyzerProviderNode getters return those fields as IPropertyText, so the
 * set of texts is fixed once the object exists.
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
    public sealed class SummarySetToDefaultAnalyzerProviderNode : ISummarySetToDefaultAnalyzerProviderNode
    {
        #region private field

        /// <summary>
        /// The outcome nodes are the set-to-default variants. The connection and package failure
        /// fields below are the shared Failed types, and this provider creates its own instances of
        /// them.
        /// </summary>
        private readonly SuccessSetToDefaultProviderNode _success;
        private readonly WarningSetToDefaultFailedProviderNode _warning;
        private readonly ErrorSetToDefaultFailedProviderNode _error;
        private readonly FatalErrorSetToDefaultFailedProviderNode _fatalError;
        private readonly FailedConnectionBrokenProviderNode _connectionBroken;
        private readonly FailedConnectionNotEstablishedProviderNode _connectionNotEstablished;
        private readonly FailedNotAllDataPackagesReceivedProviderNode _notAllDataPackagesReceived;

        #endregion

        public SummarySetToDefaultAnalyzerProviderNode()
        {
            _success = new SuccessSetToDefaultProviderNode();
            _warning = new WarningSetToDefaultFailedProviderNode();
            // Each assignment creates a new node, so this provider holds no objects in common with
            // SummaryActionResultErrorProviderNode, even though both create an
            // ErrorSetToDefaultFailedProviderNode.
            _error = new ErrorSetToDefaultFailedProviderNode();
            _fatalError = new FatalErrorSetToDefaultFailedProviderNode();
            _connectionBroken = new FailedConnectionBrokenProviderNode();
            _connectionNotEstablished = new FailedConnectionNotEstablishedProviderNode();
            _notAllDataPackagesReceived = new FailedNotAllDataPackagesReceivedProviderNode();
        }

        #region ISummarySetToDefaultAnalyzerProviderNode

        /// <summary>
        /// This getter can be reached only through an ISummarySetToDefaultAnalyzerProviderNode
        /// reference. Every getter returns the field set in the constructor without creating
        /// anything.
        /// </summary>
        IPropertyText ISummarySetToDefaultAnalyzerProviderNode.Successfully
        {
            get { return _success; }
        }

        IPropertyText ISummarySetToDefaultAnalyzerProviderNode.Warning
        {
            get { return _warning; }
        }

        IPropertyText ISummarySetToDefaultAnalyzerProviderNode.Error
        {
            get { return _error; }
        }

        IPropertyText ISummarySetToDefaultAnalyzerProviderNode.FatalError
        {
            get { return _fatalError; }
        }

        IPropertyText ISummarySetToDefaultAnalyzerProviderNode.ConnectionBroken
        {
            get { return _connectionBroken; }
        }

        IPropertyText ISummarySetToDefaultAnalyzerProviderNode.ConnectionNotEstablished
        {
            get { return _connectionNotEstablished; }
        }

        IPropertyText ISummarySetToDefaultAnalyzerProviderNode.NotAllDataPackagesReceived
        {
            get { return _notAllDataPackagesReceived; }
        }
        #endregion
    }
}
