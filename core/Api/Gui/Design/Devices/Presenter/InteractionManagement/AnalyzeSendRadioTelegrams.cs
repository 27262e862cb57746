/*
 * Supplies the send-radio-telegrams localized texts to the shared analysis in AnalyzeBase by
 * copying them from one provider node during construction; the incompatible-plugin text is left
 * unassigned.
 */
using Taldetec.Api.Gui.Design.Devices.Presenter.InteractionManagement.Interfaces;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Summary.Error_Messages;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Summary.ResultAnalysis.Nodes;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Summary.ResultAnalysis.Nodes.Interfaces;

namespace Taldetec.Api.Gui.Design.Devices.Presenter.InteractionManagement
{
    // internal for test proposes
    internal sealed class AnalyzeSendRadioTelegrams : AnalyzeBase
    {
        /// <summary>
        /// Kept after construction; the base class holds only the texts taken from it.
        /// </summary>
        ISummarySendRadioTelegramsAnalyzerProviderNode _mlaNode;

        #region Constructor
        public AnalyzeSendRadioTelegrams(ICollectorResult interactionDetails_)
            : base(interactionDetails_)
        {
            // Runs after the base constructor, so the texts exist before any RunAnalyze call.
            InitializeProperties();
        }

        private void InitializeProperties()
        {
            _mlaNode = new SummarySendRadioTelegramsAnalyzerProviderNode();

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
