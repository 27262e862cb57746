/*
 * Extends the device view menu strip with one multi-configuring menu item. The item is created in
 * the AddCustomMenuItems override and exposed through MenuItemMultiConfiguring as the menu item
 * base interface. The constructor only hands its arguments to the base strip.
 */
using System.Windows.Forms;
using Taldetec.Api.Gui.Common.Design.Devices.View.Components.MenuStrips;
using Taldetec.Api.Gui.Design.Base.View.Controls.ToolStripMenuItemBase.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Controls.MenuStripItems.MenuAction;
using Taldetec.Api.Oem;
using Taldetec.Api.Plugins;

namespace Taldetec.Api.Gui.Water.Design.Devices.View.Components.MenuStrip
{
    public class WaterMenuStrip : DeviceViewMenuStrip,
        IWaterMenuStrip
    {
        #region Inner members

        /// <summary>
        /// Stays null until AddCustomMenuItems runs, so MenuItemMultiConfiguring returns null if it
        /// is read before then.
        /// </summary>
        private MultiConfiguringMenuItem _menuItemMultiConfiguring;

        #endregion // Inner members

        #region Properties

        
        public IToolStripMenuItemBase MenuItemMultiConfiguring
        {
            get
            {
                return _menuItemMultiConfiguring;
            }
        }

        #endregion // Properties

        #region Constructor

        public WaterMenuStrip(IOemDesign oemDesign_, DeviceComponent plugin_)
            : base(oemDesign_, plugin_)
        {
        }

        #endregion // Constructor

        #region Inner members

        protected override void AddCustomMenuItems()
        {
            // Built from the strip's Design with MergeAction.Append, -1 and F6 as the key. It is
            // inserted just before the base strip's first separator rather than added at the end.
            _menuItemMultiConfiguring = new MultiConfiguringMenuItem(Design,
                MergeAction.Append,
                -1,
                Keys.F6);

            // Add menu item.
            InsertBefore(IndexSeparator1, _menuItemMultiConfiguring);
        }

        #endregion // Inner members
    }
}
