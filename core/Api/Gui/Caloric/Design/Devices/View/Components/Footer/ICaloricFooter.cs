/*
 * Exposes the footer's multi-configuring action button so that other code can reach it through
 * this interface alone.
 */
using Taldetec.Api.Gui.Design.Base.Presenter.Controls.DataPoints.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Controls.ActionButtonBase.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer.Interfaces;

namespace Taldetec.Api.Gui.Caloric.Design.Devices.View.Components.Footer
{
  public interface ICaloricFooter
  {
    IActionButtonBase ButtonMultiConfiguring { get; }
  }
}
