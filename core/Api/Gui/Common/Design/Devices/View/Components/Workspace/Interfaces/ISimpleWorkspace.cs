using Taldetec.Api.Gui.Design.Common.View.Container.NavigationContainer;

namespace Taldetec.Api.Gui.Common.Design.Devices.View.Components.Workspace.Interfaces
{
    /// <summary>
    /// Simple Workspace for showing device specific messages to the user.
    /// </summary>
    public interface ISimpleWorkspace : Taldetec.Api.Gui.Design.Base.View.Container.PanelBase.Interfaces.IPanelBase
    {
        /// <summary>
        /// Navigation panel shared by every workspace, including the device workspace that builds
        /// on this one.
        /// </summary>
        INavigationContainer NavigationPanel { get; }
    }
}
