using Taldetec.Api.Gui.Design.Base.View.Container.MenuStripBase.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Controls.ToolStripMenuItemBase.Interfaces;

namespace Taldetec.Api.Gui.Common.Design.Devices.View.Components.MenuStrips
{
    /// <summary>
    /// MenuStrip provides access to commands for reading out and configuring a single device, MultiParameter Instruments as well as Device specific profile-commands.
    /// </summary>
    public interface IDeviceViewMenuStrip : IMenuStripBase
    {
        /// <summary>
        /// Menu items for readout, configuration, error reset, default parameters and installation
        /// telegrams.
        /// </summary>
        IToolStripMenuItemBase MenuItemReadOut { get; }
        IToolStripMenuItemBase MenuItemConfiguring { get; }
        IToolStripMenuItemBase MenuItemResetErrorStatus { get; }
        IToolStripMenuItemBase MenuItemConfigureDefaultParameters { get; }
        IToolStripMenuItemBase MenuItemSendInstallationTelegrams { get; }
        /// <summary>
        /// The help menu holds the content, index and search items below it.
        /// </summary>
        IToolStripMenuItemBase HelpMenu { get; }
        IToolStripMenuItemBase MenuItemHelpContent { get; }
        IToolStripMenuItemBase MenuItemHelpIndex { get; }
        IToolStripMenuItemBase MenuItemHelpSearch { get; }
    }
}
