/*
 * Supplies the clear-errors localized texts to the shared analysis in AnalyzeBase. The constructor
 * stores the collector through the base and then fills every text property, including the
 * incompatible-plugin text.
 */
using Taldetec.Api.Gui.Design.Devices.Presenter.InteractionManagement.Interfaces;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Summary.Error_Messages;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Summary.ResultAnalysis.Nodes;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Summary.ResultAnalysis.Nodes.Interfaces;
namespace Taldetec.Api.Gui.Design.Devices.Presenter.InteractionManagement
{
    // internal for test proposes
    internal sealed class AnalyzeClearErrors : AnalyzeBase
    {
        /// <summary>
        /// Provider node kept after construction, while the base class holds only the individual
        /// texts taken from it.
        /// </summary>
        private ISummaryClearErrorsAnalyzerProviderNode _mlaNode;

        #region Constructor
        public AnalyzeClearErrors(ICollectorResult interactionDetails_)
            : base(interactionDetails_)
        {
            // Texts must be assigned here, before any RunAnalyze call, since the base reads them
            // without checking.
            InitializeProperties();
        }

        private void InitializeProperties()
        {
            _mlaNode = new SummaryClearErrorsAnalyzerProviderNode();

            Successfully = _mlaNode.Successfully;
            Warning = _mlaNode.Warning;
            Error = _mlaNode.Error;
            FatalError = _mlaNode.FatalError;
            ConnectionBroken = _mlaNode.ConnectionBroken;
            ConnectionNotEstablished = _mlaNode.ConnectionNotEstablished;
            NotAllDataPackagesReceived = _mlaNode.NotAllDataPackagesReceived;
            IncompatiblePluginInformation = _mlaNode.IncompatiblePluginInformation;
        }
        #endregion
    }
}
