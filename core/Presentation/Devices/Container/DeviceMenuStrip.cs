using System.Windows.Forms;

using Taldetec.Api;
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.Gui.Localization.Provider.MenuItems.Nodes;
using Taldetec.Api.Plugins;
using Taldetec.Presentation.Common.Controls.MenuBarItems;
using Taldetec.Presentation.Common.Controls.MenuBarItems.Interfaces;
using Taldetec.Presentation.Controls;
using Taldetec.Presentation.Controls.Interfaces;
using Taldetec.Presentation.Devices.Container.Interfaces;

namespace Taldetec.Presentation.Devices.Container
{
    /// <summary>
    /// Menu bar of a device mask: its actions menu (read out, parameterise) takes the place of
    /// the main actions menu, and its help items go into the main help menu.
    /// </summary>
    internal class DeviceMenuStrip : MenuStripBase, IDeviceMenuStrip
    {
        #region fields

        private readonly ActionMenuItem _action;
        private readonly ReadItem _readDevice;
        private readonly ParamItem _paramDevice;
        private readonly HelpItem _help;
        private readonly HelpContentItem _helpContent;
        private readonly HelpIndexItem _helpIndex;
        private readonly HelpSearchItem _helpSearch;

        #endregion

        #region properties

        ICommonMenuItemBase IDeviceMenuStrip.Action { get { return _action; } }
        IMenuToolTipBase IDeviceMenuStrip.ReadDevice { get { return _readDevice; } }
        IMenuToolTipBase IDeviceMenuStrip.ParamDevice { get { return _paramDevice; } }
        IMenuToolTipBase IDeviceMenuStrip.Help { get { return _help; } }
        IMenuToolTipBase IDeviceMenuStrip.HelpContent { get { return _helpContent; } }
        IMenuToolTipBase IDeviceMenuStrip.HelpIndex { get { return _helpIndex; } }
        IMenuToolTipBase IDeviceMenuStrip.HelpSearch { get { return _helpSearch; } }

        #endregion

        #region methods

        internal DeviceMenuStrip(DeviceComponent plugin_)
        {
            _action = new ActionMenuItem();
            _readDevice = new ReadItem();
            _paramDevice = new ParamItem();
            _action.DropDownItems.AddRange(new ToolStripItem[] { _readDevice, _paramDevice });

            // Matched by its text with the main help menu, which takes the device help items.
            _help = new HelpItem();
            _help.Text = ml.ml_string(76, "&Help");
            _help.MergeAction = MergeAction.MatchOnly;
            _helpContent = new HelpContentItem(plugin_);
            _helpSearch = new HelpSearchItem(plugin_);
            _help.DropDownItems.AddRange(new ToolStripItem[] { _helpContent, _helpSearch });

            // The device help has no index of its own; the item is kept for the menu's callers.
            IPropertyToolText indexText = new MenuHelpIndexDeviceProviderNode();
            _helpIndex = new HelpIndexItem();
            _helpIndex.Text = plugin_.OemDataName + indexText.Text;
            _helpIndex.ToolTipText = indexText.ToolTipText;

            Items.AddRange(new ToolStripItem[] { _action, _help });
        }

        #endregion

        // The menu items of the common controls, as items of the device menu bar.
        private sealed class ReadItem : ReadDeviceMenuItem, IMenuToolTipBase { }
        private sealed class ParamItem : ParamDeviceMenuItem, IMenuToolTipBase { }
        private sealed class HelpItem : HelpMenuItem, IMenuToolTipBase { }
        private sealed class HelpIndexItem : HelpMenuItem, IMenuToolTipBase { }

        private sealed class HelpContentItem : HelpDeviceContentMenuItem, IMenuToolTipBase
        {
            internal HelpContentItem(DeviceComponent plugin_) : base(plugin_) { }
        }

        private sealed class HelpSearchItem : HelpDeviceSearchMenuItem, IMenuToolTipBase
        {
            internal HelpSearchItem(DeviceComponent plugin_) : base(plugin_) { }
        }
    }
}
