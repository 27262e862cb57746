using Taldetec.Api.Gui.Design.Base.View.Container.ToolStripBase.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Controls.ToolStripButtonBase.Interfaces;

namespace Taldetec.Api.Gui.Common.Design.Devices.View.Components.ToolStrips
{
    /// <summary>
    /// ToolStrip provides access to commands for reading out and configuring a single device, MultiParameter Instruments as well as Device specific profile-commands
    /// </summary>
    public interface IDeviceViewToolStrip : IToolStripBase
    {
        /// <summary>
        /// Toolbar buttons for the same five commands as the menu items; both entry points must
        /// stay in step when a command is added or removed.
        /// </summary>
        IToolStripButtonBase ButtonReadOut { get; }
        IToolStripButtonBase ButtonConfiguring { get; }
        IToolStripButtonBase ButtonResetErrorStatus { get; }
        IToolStripButtonBase ButtonConfigureDefaultParameters { get; }
        IToolStripButtonBase ButtonSendInstallationTelegrams { get; }
    }
}
