/*
 * Extends the device view menu strip contract with a multi-configuring menu item, reached through
 * the IToolStripMenuItemBase interface.
 */
using Taldetec.Api.Gui.Common.Design.Devices.View.Components.MenuStrips;
using Taldetec.Api.Gui.Design.Base.Presenter.Controls.DataPoints.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Controls.ToolStripMenuItemBase.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer.Interfaces;

namespace Taldetec.Api.Gui.Caloric.Design.Devices.View.Components.MenuStrip
{
	public interface ICaloricMenuStrip : IDeviceViewMenuStrip
	{
		IToolStripMenuItemBase MenuItemMultiConfiguring { get; }
	}
}
