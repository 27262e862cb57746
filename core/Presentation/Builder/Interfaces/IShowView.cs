/*
 * Contract returned by every UiFactory Create method, so callers can only show the view.
 */
namespace Taldetec.Presentation.Builder.Interfaces
{
    public interface IShowView
    {
        void ShowView();
    }
}
