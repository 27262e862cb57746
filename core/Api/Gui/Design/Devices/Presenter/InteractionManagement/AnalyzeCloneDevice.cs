/*
 * Supplies status texts for clone-device interactions to the shared analysis in AnalyzeBase,
 * taking them from the configure-device provider node. The incompatible-plugin text is left
 * unassigned, unlike in the read-data and clear-errors analyzers.
 */
using Taldetec.Api.Gui.Design.Devices.Presenter.InteractionManagement.Interfaces;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Summary.Error_Messages;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Summary.ResultAnalysis.Nodes;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Summary.ResultAnalysis.Nodes.Interfaces;
namespace Taldetec.Api.Gui.Design.Devices.Presenter.InteractionManagement
{
    // internal for test proposes
    internal sealed class AnalyzeCloneDevice : AnalyzeBase
    {
        /// <summary>
        /// Same provider node type as the configure-device analyzer, so both show the same base
        /// texts.
        /// </summary>
        ISummaryConfigureDeviceAnalyzerProviderNode _mlaNode;

        #region Constructor
        public AnalyzeCloneDevice(ICollectorResult interactionDetails_)
            : base(interactionDetails_)
        {
            // Runs after the base constructor has stored the collector, so the texts exist before
            // any RunAnalyze call.
            InitializeProperties();
        }

        private void InitializeProperties()
        {
            _mlaNode = new SummaryConfigureDeviceAnalyzerProviderNode();

            Successfully = _mlaNode.Successfully;
            Warning = _mlaNode.Warning;
            Error = _mlaNode.Error;
            FatalError = _mlaNode.FatalError;
            ConnectionBroken = _mlaNode.ConnectionBroken;
            ConnectionNotEstablished = _mlaNode.ConnectionNotEstablished;
            NotAllDataPackagesReceived = _mlaNode.NotAllDataPackagesReceived;
        }
        #endregion
    }
}
