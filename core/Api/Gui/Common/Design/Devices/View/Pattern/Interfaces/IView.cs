using Taldetec.Api.Gui.Common.Design.Base.View.Properties;
using Taldetec.Api.Gui.Common.Design.Devices.View.Components.MenuStrips;
using Taldetec.Api.Gui.Common.Design.Devices.View.Components.ToolStrips;
using Taldetec.Api.Gui.Design.Common.View.Components.Footer.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Components.Header.Interfaces;

namespace Taldetec.Api.Gui.Common.Design.Devices.View.Pattern.Interfaces
{
    /// <summary>
    /// DeviceModule provides access to commands for reading out and configuring a single device, MultiParameter Instruments as well as Device specific profile-commands
    /// </summary>
    public interface IView : Taldetec.Api.Gui.Design.Common.View.Pattern.Interfaces.IDeviceView, IPropertyActionSummary, Taldetec.Api.Gui.Design.Base.View.Properties.IPropertyHelpSummary
    {
        /// <summary>
        /// Menu strip and tool strip expose the same device commands through two entry points.
        /// </summary>
        IDeviceViewMenuStrip MenuStrip { get; }
        IDeviceViewToolStrip ToolStrip { get; }
        /// <summary>
        /// Header and footer are device-specific variants of the shared view parts.
        /// </summary>
        IDeviceHeader Header { get; }
        IDeviceFooter Footer { get; }
    }
}
