/*
 * Turns an action identifier and a phase flag into a localized status line. Each instance creates
 * its own action-definitions node. GetSubTitle picks the matching entry and returns its Text when
 * onStarted_ is true and its Result otherwise; actions without an entry yield an empty string.
 */
using Taldetec.Api.Gui.Design.Devices.Presenter.InteractionManagement.Interfaces;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Summary.Action_Definitions;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Summary.Action_Definitions.Interfaces;
using Taldetec.Api.Threading;

namespace Taldetec.Api.Gui.Design.Devices.Presenter.InteractionManagement {
    public sealed class MlaNodeInteractionSubTitle : IMlaNodeInteractionSubTitle {

        /// <summary>
        /// Example: GetSubTitle(EAction.Read, false) returns ReadDataFromDevice.Result, while
        /// passing true gives ReadDataFromDevice.Text.
        /// </summary>
        public string GetSubTitle(EAction actionId_, bool onStarted_) {
            string str;

            switch (actionId_) {
                case EAction.Connect:
                    str = (onStarted_) ? _mlaNode.EstablishingConnection.Text : _mlaNode.EstablishingConnection.Result;
                    break;
                case EAction.Read:
                    str = (onStarted_) ? _mlaNode.ReadDataFromDevice.Text : _mlaNode.ReadDataFromDevice.Result;
                    break;
                case EAction.Write:
                    str = (onStarted_) ? _mlaNode.WriteDataIntoDevice.Text : _mlaNode.WriteDataIntoDevice.Result;
                    break;
                case EAction.Verify:
                    str = (onStarted_) ? _mlaNode.VerifyData.Text : _mlaNode.VerifyData.Result;
                    break;
                case EAction.ClearErrors:
                    str = (onStarted_) ? _mlaNode.ClearErrors.Text : _mlaNode.ClearErrors.Result;
                    break;
                case EAction.SendRadioTelegrams:
                    str = (onStarted_) ? _mlaNode.SendRadioTelegrams.Text : _mlaNode.SendRadioTelegrams.Result;
                    break;
                case EAction.SetToDefault:
                    str = (onStarted_) ? _mlaNode.SetToDefault.Text : _mlaNode.SetToDefault.Result;
                    break;
                // Any EAction value not listed above falls back to an empty string instead of
                // throwing, so callers can show the result without a null check.
                default:
                    str = string.Empty;
                    break;
            }
            return str;
        }

        /// <summary>
        /// The node is created once per instance and never replaced, and all lookups go through its
        /// interface.
        /// </summary>
        private readonly ISummaryActionDefinitionsProviderNode _mlaNode = new SummaryActionDefinitionsProviderNode();
    }
}
