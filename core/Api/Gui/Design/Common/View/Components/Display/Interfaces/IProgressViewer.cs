/*
 * Declares a progress display that is started with a title and a maximum, then stepped with or
 * without a subtitle.
 */
namespace Taldetec.Api.Gui.Design.Common.View.Components.Display.Interfaces
{
    public interface IProgressViewer
    {
        void InitializeProgress(string title, int maximum);
        void PerformStep(string subtitle);
        void PerformStep();

    }
}
