/*
 * Top-level water device view contract that joins the generic view and device view with typed
 * access to its four parts, the workspace, menu strip, tool strip and footer, whose own interfaces
 * give the individual pages and items.
 */
using Taldetec.Api.Gui.Common.Design.Devices.View.Pattern.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Pattern.Interfaces;
using Taldetec.Api.Gui.Water.Design.Devices.View.Components.Workspace;
using Taldetec.Api.Gui.Water.Design.Devices.View.Components.MenuStrip;
using Taldetec.Api.Gui.Water.Design.Devices.View.Components.ToolStrip;
using Taldetec.Api.Gui.Water.Design.Devices.View.Components.Footer;

namespace Taldetec.Api.Gui.Water.Design.Devices.View.Pattern
{
    public interface IWaterView : IView, IDeviceView
    {
        #region FUNCTION_PROPERTIES

        IWaterWorkspace WaterWorkspace { get; }
        IWaterMenuStrip WaterMenuStrip { get; }
        IWaterToolStrip WaterToolStrip { get; }
        IWaterFooter WaterFooter { get; }

        #endregion FUNCTION_PROPERTIES
    }
}
