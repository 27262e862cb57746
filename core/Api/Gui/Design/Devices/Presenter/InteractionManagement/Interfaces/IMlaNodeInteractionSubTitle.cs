/*
 * Declares a lookup of subtitle text for an EAction that varies with the onStarted_ flag.
 */
using Taldetec.Api.Threading;


namespace Taldetec.Api.Gui.Design.Devices.Presenter.InteractionManagement.Interfaces
{
    public interface IMlaNodeInteractionSubTitle
    {
        string GetSubTitle(EAction actionId_, bool onStarted_);
    }
}
