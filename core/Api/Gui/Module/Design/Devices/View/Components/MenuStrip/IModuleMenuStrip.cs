/*
 * Contract for a device view menu strip, with visibility and enabled members, that adds one
 * read-only menu item for multi-configuring.
 */
using Taldetec.Api.Gui.Common.Design.Devices.View.Components.MenuStrips;
using Taldetec.Api.Gui.Design.Base.View.Container.MenuStripBase.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Controls.ToolStripMenuItemBase.Interfaces;

namespace Taldetec.Api.Gui.Module.Design.Devices.View.Components.MenuStrip
{
  public interface IModuleMenuStrip : IDeviceViewMenuStrip, IMenuStripBase, Taldetec.Api.Gui.Design.Base.View.Properties.IPropertyVisible, Taldetec.Api.Gui.Design.Base.View.Properties.IPropertyEnabled
  {
    IToolStripMenuItemBase MenuItemMultiConfiguring { get; }
  }
}
