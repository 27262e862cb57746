/*
 * Declares a lookup of title text for each ECommandType.
 */
using Taldetec.Api.Common.Commands;


namespace Taldetec.Api.Gui.Design.Devices.Presenter.InteractionManagement.Interfaces
{
    public interface IMlaNodeInteractionTitle
    {
        string GetTitle(ECommandType cmdType_);
    }
}
