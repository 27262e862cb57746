/*
 * Supplies the localized result texts used when analysing a read-device-data action. These cover
 * success, warning, error and fatal-error outcomes, three connection or transfer failures, and an
 * incompatible plugin information case. The constructor creates all eight nodes and stores them in
 * readonly fields, so the set is fixed for the life of the object. Callers reach the texts only
 * through ISummaryReadDeviceDataAnalyzerProviderNode, whose explicit getters return the stored
 * nodes as IPropertyText.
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
    public sealed class SummaryReadDeviceDataAnalyzerProviderNode : ISummaryReadDeviceDataAnalyzerProviderNode
    {
        #region private fields

        /// <summary>
        /// These readonly fields are assigned only in the constructor. The outcome-specific nodes
        /// are read-device-data variants, while the connection and package failure nodes are the
        /// same general Failed types that the send-radio-telegrams and set-to-default analyzers
        /// also create.
        /// </summary>
        private readonly SuccessReadDeviceDataProviderNode _success;
        private readonly WarningReadDeviceDataFailedProviderNode _warning;
        private readonly ErrorReadDeviceDataFailedProviderNode _error;
        private readonly FatalErrorReadDeviceDataFailedProviderNode _fatalError;
        private readonly FailedConnectionBrokenProviderNode _connectionBroken;
        private readonly FailedConnectionNotEstablishedProviderNode _connectionNotEstablished;
        private readonly FailedNotAllDataPackagesReceivedProviderNode _notAllDataPackagesReceived;
        /// <summary>
        /// The send-radio-telegrams and set-to-default analyzers have no counterpart to this field.
        /// </summary>
        private readonly IncompatiblePluginInformationProviderNode _incompatiblePluginInformation;

        #endregion

        public SummaryReadDeviceDataAnalyzerProviderNode()
        {
            _success = new SuccessReadDeviceDataProviderNode();
            _warning = new WarningReadDeviceDataFailedProviderNode();
            // This ErrorReadDeviceDataFailedProviderNode has the same type as the ReadDeviceData
            // entry of SummaryActionResultErrorProviderNode, but it is a separate instance created
            // for this analyzer.
            _error = new ErrorReadDeviceDataFailedProviderNode();
            _fatalError = new FatalErrorReadDeviceDataFailedProviderNode();
            _connectionBroken = new FailedConnectionBrokenProviderNode();
            _connectionNotEstablished = new FailedConnectionNotEstablishedProviderNode();
            _notAllDataPackagesReceived = new FailedNotAllDataPackagesReceivedProviderNode();
            _incompatiblePluginInformation = new IncompatiblePluginInformationProviderNode();
        }

        #region ISummaryReadDeviceDataAnalyzerProviderNode

        /// <summary>
        /// Each getter returns its readonly field directly and creates nothing, so repeated calls
        /// yield the same node instance.
        /// </summary>
        IPropertyText ISummaryReadDeviceDataAnalyzerProviderNode.Successfully
        {
            get { return _success; }
        }

        IPropertyText ISummaryReadDeviceDataAnalyzerProviderNode.Warning
        {
            get { return _warning; }
        }

        IPropertyText ISummaryReadDeviceDataAnalyzerProviderNode.Error
        {
            get { return _error; }
        }

        IPropertyText ISummaryReadDeviceDataAnalyzerProviderNode.FatalError
        {
            get { return _fatalError; }
        }

        IPropertyText ISummaryReadDeviceDataAnalyzerProviderNode.ConnectionBroken
        {
            get { return _connectionBroken; }
        }

        IPropertyText ISummaryReadDeviceDataAnalyzerProviderNode.ConnectionNotEstablished
        {
            get { return _connectionNotEstablished; }
        }

        IPropertyText ISummaryReadDeviceDataAnalyzerProviderNode.NotAllDataPackagesReceived
        {
            get { return _notAllDataPackagesReceived; }
        }

        IPropertyText ISummaryReadDeviceDataAnalyzerProviderNode.IncompatiblePluginInformation
        {
            get { return _incompatiblePluginInformation; }
        }

        #endregion

    }
}
