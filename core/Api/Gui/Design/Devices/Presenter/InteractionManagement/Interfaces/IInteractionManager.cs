/*
 * Declares a disposable source of the InteractionChanged event and the DisplayRadioModeDialog
 * event.
 */
using System;


namespace Taldetec.Api.Gui.Design.Devices.Presenter.InteractionManagement.Interfaces
{
    public interface IInteractionManager : IDisposable
    {
        event EventHandler<InteractionEventArgs> InteractionChanged;
        event EventHandler<EventArgs> DisplayRadioModeDialog;
    }
}
