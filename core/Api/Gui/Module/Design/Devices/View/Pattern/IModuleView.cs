/*
 * Defines a view whose workspace, menu strip, tool strip and footer are typed as module-specific
 * components, plus a LogicalDevice property, all read-only.
 */
using Taldetec.Api.Gui.Common.Design.Devices.View.Pattern.Interfaces;
using Taldetec.Api.Gui.Design.Base.Common.Interfaces;
using Taldetec.Api.Gui.Module.Design.Devices.View.Components.Footer;
using Taldetec.Api.Gui.Module.Design.Devices.View.Components.MenuStrip;
using Taldetec.Api.Gui.Module.Design.Devices.View.Components.ToolStrip;
using Taldetec.Api.Gui.Module.Design.Devices.View.Components.Workspace;

namespace Taldetec.Api.Gui.Module.Design.Devices.View.Pattern
{
    public interface IModuleView : IView
    {
        IModuleWorkspace ModuleWorkspace { get; }
        IModuleMenuStrip ModuleMenuStrip { get; }
        IModuleToolStrip ModuleToolStrip { get; }
        IModuleFooter ModuleFooter { get; }

        /// <summary>
        /// Despite the singular name, this is typed ILogicalDevices and is not one of the four
        /// layout components above.
        /// </summary>
        ILogicalDevices LogicalDevice { get; }
    }
}
