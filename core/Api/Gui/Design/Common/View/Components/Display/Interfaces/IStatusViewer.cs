/*
 * Declares a receiver for one message text paired with a StatusLevel.
 */
using Taldetec.Api.Enums;


namespace Taldetec.Api.Gui.Design.Common.View.Components.Display.Interfaces
{
    public interface IStatusViewer
    {
        void SetStatus(string messageText_, StatusLevel statusLevel_);
    }
}
