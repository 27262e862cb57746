/*
 * Extends the base device view menu strip with one extra entry, a multi-configuring menu item on
 * the F6 key. The item is placed ahead of the first separator and is exposed through an interface
 * property.
 */
using System.Windows.Forms;
using Taldetec.Api.Gui.Design.Base.View.Controls.ToolStripMenuItemBase.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Controls.MenuStripItems.MenuAction;
using Taldetec.Api.Plugins;
using Taldetec.Api.Gui.Common.Design.Devices.View.Components.MenuStrips;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Caloric.Design.Devices.View.Components.MenuStrip
{
    public class CaloricMenuStrip :
        DeviceViewMenuStrip,
        ICaloricMenuStrip
    {
        private MultiConfiguringMenuItem                    _menuItemMultiConfiguring;

        /// <summary>
        /// Returns null until AddCustomMenuItems has run, because the backing field is only
        /// assigned there.
        /// </summary>
        public IToolStripMenuItemBase                       MenuItemMultiConfiguring { get { return _menuItemMultiConfiguring; } }

        public CaloricMenuStrip(IOemDesign   oemDesign_, DeviceComponent plugin_) : base(oemDesign_, plugin_)
        {
        }

        protected override void AddCustomMenuItems()
        {
            _menuItemMultiConfiguring   = new MultiConfiguringMenuItem  (Design, MergeAction.Append, -1, Keys.F6);
            // Inserting before IndexSeparator1, rather than appending, puts the new item in front
            // of that separator.
            InsertBefore(IndexSeparator1, _menuItemMultiConfiguring);
        }
    }
}
