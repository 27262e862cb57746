/*
 * Extends the common device footer with one extra action button for multi-configuration, appended
 * after a divider and exposed through IWaterFooter so the view can subscribe to its click.
 */
using Taldetec.Api.Gui.Design.Base.View.Controls.ActionButtonBase.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Components.Footer;
using Taldetec.Api.Gui.Design.Common.View.Controls.ButtonItems.MultiConfigDeviceButton;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Water.Design.Devices.View.Components.Footer
{
    public class WaterFooter : DeviceFooter, IWaterFooter
    {
        private ButtonMultiConfiguring  _buttonMultiConfiguring;

        #region IWaterFooter

        public IActionButtonBase ButtonMultiConfiguring { get { return _buttonMultiConfiguring; } }
        #endregion IWaterFooter

		public WaterFooter(IOemDesign oemDesign_)
			: base(oemDesign_)
		{
		}

        protected override void AddCustomButtons()
        {
            AppendControl(CreateBtnDivider());

            // The field stays null until AddCustomButtons has run, so ButtonMultiConfiguring
            // returns null if read before then.
            _buttonMultiConfiguring = new ButtonMultiConfiguring(Design);
            AppendControl(_buttonMultiConfiguring);
        }
    }
}
