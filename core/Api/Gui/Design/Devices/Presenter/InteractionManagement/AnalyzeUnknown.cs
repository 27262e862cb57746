/*
 * Points every assigned base text at the single unexpected-error text, so every outcome that
 * reaches a base text shows the same message. On an error exit RunAnalyze still adds its detail
 * line, and the incompatible-plugin text is left unassigned.
 */
using Taldetec.Api.Gui.Design.Devices.Presenter.InteractionManagement.Interfaces;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Summary.Error_Messages;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Summary.Error_Messages.Interfaces;

namespace Taldetec.Api.Gui.Design.Devices.Presenter.InteractionManagement
{
    // internal for test proposes
    internal sealed class AnalyzeUnknown : AnalyzeBase
    {
        ISummaryActionMessagesProviderNode _mlaNode;

        #region Constructor
        public AnalyzeUnknown(ICollectorResult interactionDetails_)
            : base(interactionDetails_)
        {
            InitializeProperties();
        }

        private void InitializeProperties()
        {
            _mlaNode = new SummaryActionMessagesProviderNode();

            // Even the success text is the unexpected-error text.
            Successfully = _mlaNode.UnexpectedError;
            Warning = _mlaNode.UnexpectedError;
            Error = _mlaNode.UnexpectedError;
            FatalError = _mlaNode.UnexpectedError;
            ConnectionBroken = _mlaNode.UnexpectedError;
            ConnectionNotEstablished = _mlaNode.UnexpectedError;
            NotAllDataPackagesReceived = _mlaNode.UnexpectedError;
        }
        #endregion
    }
}
