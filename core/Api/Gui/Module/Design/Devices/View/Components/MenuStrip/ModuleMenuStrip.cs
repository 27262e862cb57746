/*
 * Adds a multi-configuring entry, bound to the F6 key, to a device view menu strip. The
 * AddCustomMenuItems override builds the item and places it ahead of the strip's first separator.
 * A read-only property exposes the item, and it returns null until that override has run.
 */
using System.Linq;
using System.Windows.Forms;

using Taldetec.Api.Data.Device;
using Taldetec.Api.Common;
using Taldetec.Api.Oem;
using Taldetec.Api.Plugins;

using Taldetec.Api.Gui.Design.Base.View.Container.MenuStripBase.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Controls.MenuStripItems.MenuAction;
using Taldetec.Api.Gui.Design.Base.View.Controls.ToolStripMenuItemBase.Interfaces;
using Taldetec.Api.Gui.Common.Design.Devices.View.Components.MenuStrips;

namespace Taldetec.Api.Gui.Module.Design.Devices.View.Components.MenuStrip
{
    public class ModuleMenuStrip : DeviceViewMenuStrip, IModuleMenuStrip
    {
        /*[Begin] Coding Generator Macro Code*/
        private Taldetec.Api.Gui.Design.Common.View.Controls.MenuStripItems.MenuAction.MultiConfiguringMenuItem _menuItemMultiConfiguring;
        /// <summary>
        /// Exposed through the interface type, so callers cannot replace the item.
        /// </summary>
        public IToolStripMenuItemBase MenuItemMultiConfiguring
        {
            get { return _menuItemMultiConfiguring; }
        }
        /*[End] Coding Generator Macro Code*/

        public ModuleMenuStrip(IOemDesign oemDesign_, DeviceComponent plugin_)
            : base(oemDesign_, plugin_)
        {
        }

        /*[Begin] Coding Generator Macro Code*/
        protected override void AddCustomMenuItems()
        {
            // Design comes from the base strip. Append and -1 are passed unchanged to the item's
            // constructor.
            _menuItemMultiConfiguring = new MultiConfiguringMenuItem(Design, MergeAction.Append, -1
                                                                            , Keys.F6
                                                                    );
            // Inserting before IndexSeparator1 keeps the new item in the group above that
            // separator.
            InsertBefore(IndexSeparator1, _menuItemMultiConfiguring);
        }
        /*[End] Coding Generator Macro Code*/
    }
}
