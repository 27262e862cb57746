/*
 * Extends the device tool strip with one extra multi-configuring button, which is created when the
 * base calls AddCustomButtons. The button is placed directly after the configuring button.
 */
using System.Windows.Forms;
using Taldetec.Api.Gui.Common.Design.Devices.View.Components.ToolStrips;
using Taldetec.Api.Gui.Design.Base.View.Controls.ToolStripButtonBase.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Controls.ToolStripItems.ActionButton;
using Taldetec.Api.Oem;
using Taldetec.Api.Plugins;

namespace Taldetec.Api.Gui.Module.Design.Devices.View.Components.ToolStrip
{
    public class ModuleToolStrip : DeviceViewToolStrip, IModuleToolStrip
    {
        private MultiConfiguringButton _buttonMultiConfiguring;

        /// <summary>
        /// This stays null until AddCustomButtons has created the button.
        /// </summary>
        public IToolStripButtonBase ButtonMultiConfiguring { get { return _buttonMultiConfiguring; } }

        public ModuleToolStrip(IOemDesign oemDesign_, DeviceComponent plugin_) : base(oemDesign_, plugin_)
        {
        }

        protected override void AddCustomButtons()
        {
            // The merge action and index 9 are passed to the button unchanged.
            _buttonMultiConfiguring = new MultiConfiguringButton(Design, MergeAction.Insert, 9); 
            // Requires ButtonConfiguring to exist already, because the new button is positioned
            // relative to it.
            InsertAfter(ButtonConfiguring, _buttonMultiConfiguring);
        }
    }
}
