/*
 * Water device menu strip contract: the shared device menu strip with visibility and enabled
 * state, adding one menu item for multi-configuring.
 */
using Taldetec.Api.Gui.Common.Design.Devices.View.Components.MenuStrips;
using Taldetec.Api.Gui.Design.Base.View.Controls.ToolStripMenuItemBase.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Properties;

namespace Taldetec.Api.Gui.Water.Design.Devices.View.Components.MenuStrip
{
    public interface IWaterMenuStrip : IDeviceViewMenuStrip, IPropertyVisible, IPropertyEnabled
    {
        #region FUNCTION_PROPERTIES

        IToolStripMenuItemBase MenuItemMultiConfiguring { get; }

        #endregion FUNCTION_PROPERTIES
    }
}
