/*
 * Builds a device view's menu strip from an actions menu and a help menu, whose merge actions and
 * indexes decide how it joins the main menu. The constructor applies the design, creates the items
 * and exposes them through the properties. It then calls AddCustomMenuItems, where derived classes
 * add their own actions through InsertBefore.
 */
using System;
using System.Windows.Forms;

using Taldetec.Api.Gui.Design.Base.Common.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Controls.ToolStripMenuItemBase.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Controls.MenuStripItems;
using Taldetec.Api.Gui.Design.Common.View.Controls.MenuStripItems.MenuAction;
using Taldetec.Api.Gui.Design.Common.View.Controls.MenuStripItems.MenuHelp;
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.Gui.Localization.Provider.MenuItems.Nodes;
using Taldetec.Api.Oem;
using Taldetec.Api.Plugins;

namespace Taldetec.Api.Gui.Common.Design.Devices.View.Components.MenuStrips
{
    /// <summary>
    /// Menu strip of a device view: an actions menu and a help menu. Merged into the main menu,
    /// its read-out and configure items take the places of the main ones and the other items
    /// follow; the help items go on top of the main help menu.
    /// </summary>
    public class DeviceViewMenuStrip : MenuStrip, IDeviceViewMenuStrip, IDesign
    {
        #region fields

        /// <summary>
        /// Kept as a field so that InsertBefore can reach the actions menu after construction.
        /// </summary>
        private readonly ActionMenuItem _actionMenu;

        #endregion

        #region properties

        public IOemDesign Design { get; private set; }
        protected DeviceComponent Plugin { get; private set; }

        /// <summary>
        /// Position of the separator after the configure items in the actions menu.
        /// </summary>
        protected int IndexSeparator1 { get; private set; }

        public IToolStripMenuItemBase MenuItemReadOut { get; private set; }
        public IToolStripMenuItemBase MenuItemConfiguring { get; private set; }
        public IToolStripMenuItemBase MenuItemResetErrorStatus { get; private set; }
        public IToolStripMenuItemBase MenuItemConfigureDefaultParameters { get; private set; }
        public IToolStripMenuItemBase MenuItemSendInstallationTelegrams { get; private set; }
        public IToolStripMenuItemBase HelpMenu { get; private set; }
        public IToolStripMenuItemBase MenuItemHelpContent { get; private set; }
        public IToolStripMenuItemBase MenuItemHelpIndex { get; private set; }
        public IToolStripMenuItemBase MenuItemHelpSearch { get; private set; }

        #endregion

        #region methods

        public DeviceViewMenuStrip(IOemDesign oemDesign_, DeviceComponent plugin_)
        {
            // A null design throws at once. A null plugin is allowed and gives an empty plugin
            // name.
            if (oemDesign_ == null)
            {
                throw new ArgumentNullException("oemDesign_", "The design object must not be null!");
            }
            Design = oemDesign_;
            Plugin = plugin_;
            // The design is applied to the strip before any item exists.
            Design.ApplyTo(this);

            string pluginName = (plugin_ != null) ? plugin_.OemSetName : string.Empty;

            // MatchOnly with -1 gives the actions menu no position of its own. Read-out and
            // configuring carry Replace with indexes 0 and 1, and the shortcut keys F3 and F4.
            _actionMenu = new ActionMenuItem(Design, MergeAction.MatchOnly, -1);
            var readOut = new ReadOutMenuItem(Design, MergeAction.Replace, 0, Keys.F3);
            var configuring = new ConfiguringMenuItem(Design, MergeAction.Replace, 1, Keys.F4);
            var resetErrorStatus = new ResetErrorStatusMenuItem(Design);
            var defaultParameters = new ConfigureDefaultParametersMenuItem(Design);
            var installationTelegrams = new SendInstallationTelegramsMenuItem(Design);
            _actionMenu.DropDownItems.AddRange(new ToolStripItem[] { readOut, configuring, new ToolStripSeparator(),
                resetErrorStatus, defaultParameters, installationTelegrams });
            // The separator is the third item, after read-out at 0 and configuring at 1.
            // InsertBefore does not update this value: after one insert at index 2 the separator
            // sits at 3 while IndexSeparator1 still says 2.
            IndexSeparator1 = 2;

            var helpMenu = new HelpMenuItem(Design, MergeAction.MatchOnly, -1);
            IPropertyToolText indexText = new MenuHelpIndexDeviceProviderNode();
            var helpContent = new HelpContentMenuItem(pluginName, Design, MergeAction.Insert, 0);
            // The index text is the plugin name followed directly by the node's text, with nothing
            // between them. With no plugin it is the node text alone.
            var helpIndex = new SimpleMenuItem(Design, pluginName + indexText.Text, indexText.ToolTipText, MergeAction.Insert, 1);
            var helpSearch = new HelpSearchMenuItem(pluginName, Design, MergeAction.Insert, 2);
            // The three help items and the closing separator carry Insert with indexes 0 to 3, so
            // the separator lands after the three items.
            helpMenu.DropDownItems.AddRange(new ToolStripItem[] { helpContent, helpIndex, helpSearch,
                new ToolStripSeparator { MergeAction = MergeAction.Insert, MergeIndex = 3 } });

            Items.AddRange(new ToolStripItem[] { _actionMenu, helpMenu });

            MenuItemReadOut = readOut;
            MenuItemConfiguring = configuring;
            MenuItemResetErrorStatus = resetErrorStatus;
            MenuItemConfigureDefaultParameters = defaultParameters;
            MenuItemSendInstallationTelegrams = installationTelegrams;
            HelpMenu = helpMenu;
            MenuItemHelpContent = helpContent;
            MenuItemHelpIndex = helpIndex;
            MenuItemHelpSearch = helpSearch;

            // Called from the constructor, so an override runs before a derived constructor's
            // body. Derived field initializers have already run at that point, and every menu
            // property here is already set.
            AddCustomMenuItems();
        }

        /// <summary>
        /// Hook for the device families to add their own items to the actions menu.
        /// </summary>
        protected virtual void AddCustomMenuItems()
        {
        }

        /// <summary>
        /// Inserts an item into the actions menu before the item at index_.
        /// </summary>
        protected void InsertBefore(int index_, ToolStripItem item_)
        {
            // Indexes count the separator too: index 2 puts the item just before the first
            // separator and shifts the separator to 3.
            _actionMenu.DropDownItems.Insert(index_, item_);
        }

        public virtual void PreCreateControls(object sender_, EventArgs evArgs_)
        {
        }

        public virtual void PostCreateControls(object sender_, EventArgs evArgs_)
        {
        }

        #endregion
    }
}
