/*
 * Declares a footer panel that exposes an inner panel and a close-view control, both get-only.
 */
using Taldetec.Api.Gui.Design.Base.View.Container.PanelBase.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Controls.ButtonItems.CloseViewButton.Interfaces;


namespace Taldetec.Api.Gui.Design.Common.View.Components.Footer.Interfaces
{
    public interface ISimpleFooter : IPanelBase
    {
        IPanelBase InnerContainer { get; }
        ICloseView CloseView { get; }
    }
}
