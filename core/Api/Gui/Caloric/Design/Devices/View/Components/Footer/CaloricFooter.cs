/*
 * Extends the standard device footer with a divider followed by a multi-configuration button. The
 * button is exposed through an interface so the status activator can enable or disable it.
 */
#region ===== Using Directives ===
using System.Windows.Forms;
using Taldetec.Api.Gui.Design.Common.View.Controls.ButtonItems.MultiConfigDeviceButton;
using Taldetec.Api.Gui.Design.Common.View.Components.Footer;
using Taldetec.Api.Oem;
using Taldetec.Api.Gui.Design.Base.View.Controls.ActionButtonBase.Interfaces;
#endregion // ==== Using Directives ====

namespace Taldetec.Api.Gui.Caloric.Design.Devices.View.Components.Footer
{
    /// <summary>
    /// CaloricFooter
    /// </summary>
    public class CaloricFooter : DeviceFooter, ICaloricFooter
    {
        /// <summary>
        /// ButtonMultiConfiguring
        /// </summary>
        private ButtonMultiConfiguring _buttonMultiConfiguring;

        /// <summary>
        /// ButtonMultiConfiguring
        /// </summary>
        public IActionButtonBase ButtonMultiConfiguring
        {
            // Returns null until AddCustomButtons has created the button, so callers such as the
            // status activator need the footer's custom buttons to exist before they touch it.
            get { return _buttonMultiConfiguring; }
        }


        /// <summary>
        /// Cl.nst.
        /// </summary>
        public CaloricFooter(IOemDesign oemDesign_)
            :base(oemDesign_)
        {
        }

        /// <summary>
        /// AddCustomButtons
        /// </summary>
        protected override void AddCustomButtons()
        {
            // ButtonDivider
            AppendControl(CreateBtnDivider());

            // ButtonMultiConfiguring
            this._buttonMultiConfiguring = new ButtonMultiConfiguring(Design);
            // The divider is appended first, so it comes before the button in the footer's control
            // sequence.
            AppendControl(this._buttonMultiConfiguring);

        }   
    }
}
