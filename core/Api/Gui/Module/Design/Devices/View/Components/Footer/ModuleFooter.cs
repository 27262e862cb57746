/*
 * Extends the device footer with a multi-configuration button after a divider and exposes it to
 * the status manager through ButtonMultiConfiguring.
 */
using Taldetec.Api.Gui.Design.Common.View.Components.Footer;
using Taldetec.Api.Gui.Design.Common.View.Controls.ButtonItems.MultiConfigDeviceButton;
using Taldetec.Api.Oem;


namespace Taldetec.Api.Gui.Module.Design.Devices.View.Components.Footer
{
	public class ModuleFooter : DeviceFooter, IModuleFooter
	{
		#region Properties
		/// <summary>
		/// Stays null until AddCustomButtons runs, so the property returns null before then.
		/// </summary>
		private ButtonMultiConfiguring _buttonMultiConfiguring = null;
		public Gui.Design.Base.View.Controls.ActionButtonBase.Interfaces.IActionButtonBase ButtonMultiConfiguring
		{
			get { return _buttonMultiConfiguring; }
		}
		#endregion Properties		
		
		#region Constructors (1)
		public ModuleFooter(IOemDesign oemDesign_)
			: base(oemDesign_)
		{ }
		#endregion Constructors

		#region Methodes _o__o__o_
		/// <summary>
		/// The AppendControl calls set the visual order: divider first, then the button built with
		/// the footer's design.
		/// </summary>
		protected override void AddCustomButtons()
		{
			AppendControl(CreateBtnDivider());
			_buttonMultiConfiguring = new ButtonMultiConfiguring(Design);
			AppendControl(_buttonMultiConfiguring);
		}
		#endregion Methodes (1)
	}	
}
