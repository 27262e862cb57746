/*
 * Maps a command type to the localized window title for that operation, reading the Text of the
 * matching entry from a title provider node that each instance creates for itself.
 */
using Taldetec.Api.Common.Commands;
using Taldetec.Api.Gui.Design.Devices.Presenter.InteractionManagement.Interfaces;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Summary.Action_Title;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Summary.Action_Title.Interfaces;

namespace Taldetec.Api.Gui.Design.Devices.Presenter.InteractionManagement {
    public sealed class MlaNodeInteractionTitle : IMlaNodeInteractionTitle {

        public string GetTitle(ECommandType cmdType_) {
            // Starts empty, so any command type without a case, such as ECommandType.Unknown,
            // returns an empty title instead of null.
            string title = string.Empty;

            switch (cmdType_) {
                case ECommandType.ReadOut:
                    title = _mlaNode.ReadDeviceDataTitle.Text;
                    break;
                case ECommandType.Configuring:
                    title = _mlaNode.SingleConfigDeviceTitle.Text;
                    break;
                case ECommandType.MultiConfiguring:
                    title = _mlaNode.MultiConfigDeviceTitle.Text;
                    break;
                case ECommandType.ClearErrors:
                    title = _mlaNode.ClearErrorsTitle.Text;
                    break;
                case ECommandType.SetToDefault:
                    title = _mlaNode.SetToDefaultTitle.Text;
                    break;
                case ECommandType.SendRadioTelegrams:
                    title = _mlaNode.SendRadioTelegramsTitle.Text;
                    break;
            }

            return title;
        }

        /// <summary>
        /// The provider is readonly and built together with the object, so GetTitle never sees it
        /// as null.
        /// </summary>
        private readonly ISummaryActionTitleProviderNode _mlaNode = new SummaryActionTitleProviderNode();
    }
}
