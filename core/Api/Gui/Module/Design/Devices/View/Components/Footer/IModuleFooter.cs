/*
 * Contract for a footer that exposes one read-only multi-configuring action button.
 */
using Taldetec.Api.Gui.Design.Base.View.Controls.ActionButtonBase.Interfaces;

namespace Taldetec.Api.Gui.Module.Design.Devices.View.Components.Footer
{
  public interface IModuleFooter
  {
    IActionButtonBase ButtonMultiConfiguring { get; }
  }
}
