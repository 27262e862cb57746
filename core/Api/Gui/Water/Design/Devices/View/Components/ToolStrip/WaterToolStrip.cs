/*
 * Extends the device view tool strip with one multi-configuring button. The button is created in
 * the AddCustomButtons override and exposed through ButtonMultiConfiguring as the tool strip
 * button base interface. The constructor just forwards its arguments to the base strip.
 */
using System.Windows.Forms;
using Taldetec.Api.Gui.Common.Design.Devices.View.Components.ToolStrips;
using Taldetec.Api.Gui.Design.Base.View.Controls.ToolStripButtonBase.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Controls.ToolStripItems.ActionButton;
using Taldetec.Api.Oem;
using Taldetec.Api.Plugins;

namespace Taldetec.Api.Gui.Water.Design.Devices.View.Components.ToolStrip
{
    public class WaterToolStrip : DeviceViewToolStrip, 
        IWaterToolStrip
    {
        #region Inner members

        /// <summary>
        /// Null until AddCustomButtons runs; ButtonMultiConfiguring returns it as it stands, so
        /// reading it earlier gives null.
        /// </summary>
        private MultiConfiguringButton _buttonMultiConfiguring;

        #endregion // Inner members

        #region Properties

        public IToolStripButtonBase ButtonMultiConfiguring
        {
            get
            {
                return _buttonMultiConfiguring;
            }
        }

        #endregion // Properties

        #region Constructor

        public WaterToolStrip(IOemDesign oemDesign_, DeviceComponent plugin_)
            : base(oemDesign_, plugin_)
        {
        }

        #endregion // Constructor

        #region Inner members

        protected override void AddCustomButtons()
        {
            // Created with MergeAction.Insert and 9, then inserted directly after the base strip's
            // ButtonConfiguring so the two buttons sit side by side.
            _buttonMultiConfiguring = new MultiConfiguringButton(Design,
                MergeAction.Insert,
                9);

            // Add button.
            InsertAfter(ButtonConfiguring, _buttonMultiConfiguring);
        }

        #endregion // Inner members
    }
}
