/*
 * Supplies the configure-device localized texts to the shared analysis in AnalyzeBase by copying
 * them from one provider node during construction. The incompatible-plugin text is left
 * unassigned.
 */
using Taldetec.Api.Gui.Design.Devices.Presenter.InteractionManagement.Interfaces;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Summary.Error_Messages;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Summary.ResultAnalysis.Nodes;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Summary.ResultAnalysis.Nodes.Interfaces;
namespace Taldetec.Api.Gui.Design.Devices.Presenter.InteractionManagement
{
    // internal for test proposes
    internal sealed class AnalyzeConfigureDevice : AnalyzeBase
    {
        /// <summary>
        /// Kept after construction, while the base class holds only the individual texts taken from
        /// it.
        /// </summary>
        private ISummaryConfigureDeviceAnalyzerProviderNode _mlaNode;

        #region Constructor
        public AnalyzeConfigureDevice(ICollectorResult interactionDetails_)
            : base(interactionDetails_)
        {            
            // Texts must be in place before RunAnalyze, which reads them without null checks.
            InitializeProperties();
        }
        #endregion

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
    }
}
