/*
 * Supplies the read-device-data localized texts to the shared analysis in AnalyzeBase. The
 * constructor stores the collector through the base and then copies every text property from one
 * provider node.
 */
using Taldetec.Api.Gui.Design.Devices.Presenter.InteractionManagement.Interfaces;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Summary.Error_Messages;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Summary.ResultAnalysis.Nodes;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Summary.ResultAnalysis.Nodes.Interfaces;

namespace Taldetec.Api.Gui.Design.Devices.Presenter.InteractionManagement
{
    // internal for test proposes
    internal sealed class AnalyzeReadDeviceData : AnalyzeBase
    {
        ISummaryReadDeviceDataAnalyzerProviderNode _mlaNode;

        #region Constructor
        public AnalyzeReadDeviceData(ICollectorResult interactionDetails_)
            : base(interactionDetails_)
        {
            // Runs after the base constructor, so the texts exist before any RunAnalyze call.
            InitializeProperties();
        }

        private void InitializeProperties()
        {
            _mlaNode = new SummaryReadDeviceDataAnalyzerProviderNode();

            Successfully = _mlaNode.Successfully;
            Warning = _mlaNode.Warning;
            Error = _mlaNode.Error;
            FatalError = _mlaNode.FatalError;
            ConnectionBroken = _mlaNode.ConnectionBroken;
            ConnectionNotEstablished = _mlaNode.ConnectionNotEstablished;
            NotAllDataPackagesReceived = _mlaNode.NotAllDataPackagesReceived;
            // Assigned here because the ManualRadioGeneration success path in the base reads this
            // text.
            IncompatiblePluginInformation = _mlaNode.IncompatiblePluginInformation;
        }
        #endregion
    }
}
