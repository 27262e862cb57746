/*
 * Shows a fixed-size about box built entirely in code. Between SuspendLayout and ResumeLayout, the
 * constructor stacks a zoomed logo, the bold product name, the version of the executing assembly
 * and the OEM company address. A footer holds a single OK button. All texts and images come from
 * OemSettings or from localized strings, and the form keeps no other state after construction.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Taldetec.Api.Gui.Elements.Buttons;
using Taldetec.Api.MultiLang;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Forms
{
    /// <summary>
    /// Help / About: the program's logo, name and version and the OEM company address.
    /// </summary>
    public sealed class AboutForm : Form
    {
        #region fields

        private readonly PictureBox _logo;
        private readonly Label _productName;
        private readonly Label _version;
        private readonly Label _companyAddress;
        private readonly Foot _footer;
        private readonly ButtonOk _btnOk;

        #endregion

        #region methods

        public AboutForm()
        {
            SuspendLayout();

            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            // The client area is fixed at 420 x 300. FixedDialog together with the disabled
            // maximize and minimize boxes keeps that size.
            ClientSize = new Size(420, 300);
            Text = MultiLangBase<ml>.ml_string(18102, "About") + " " + OemSettings.ProductNameShort;
            Icon = OemSettings.AppIcon;
            OemSettings.SetTextStandard(this);

            _logo = new PictureBox();
            _logo.Dock = DockStyle.Top;
            _logo.Height = 80;
            _logo.SizeMode = PictureBoxSizeMode.Zoom;
            _logo.Image = OemSettings.AppLogo;

            _productName = new Label();
            _productName.Dock = DockStyle.Top;
            _productName.Height = 28;
            _productName.TextAlign = ContentAlignment.MiddleCenter;
            // The bold font is derived from the form's Font as it stands at this point, after
            // OemSettings.SetTextStandard(this) has run.
            _productName.Font = new Font(Font, FontStyle.Bold);
            _productName.Text = OemSettings.ProductName;

            _version = new Label();
            _version.Dock = DockStyle.Top;
            _version.Height = 24;
            _version.TextAlign = ContentAlignment.MiddleCenter;
            _version.Text = string.Format("{0} {1}", MultiLangBase<ml>.ml_string(1094, "Version"),
                Assembly.GetExecutingAssembly().GetName().Version);

            _companyAddress = new Label();
            _companyAddress.Dock = DockStyle.Fill;
            _companyAddress.TextAlign = ContentAlignment.TopCenter;
            _companyAddress.Text = OemSettings.GetCompanyAddress();

            _btnOk = new ButtonOk();
            _btnOk.Dock = DockStyle.Right;
            _footer = new Foot();
            _footer.Controls.Add(_btnOk);
            OemSettings.SetTextFooter(_footer);
            OemSettings.SetTextFooter(_btnOk);

            // The controls are added in reverse of their visual order. WinForms docks the
            // last-added control first, so the logo ends up on top, then the name, then the
            // version. The Fill address takes whatever height remains.
            Controls.Add(_companyAddress);
            Controls.Add(_version);
            Controls.Add(_productName);
            Controls.Add(_logo);
            Controls.Add(_footer);

            // OK is both the accept and the cancel button, so Enter and Esc both act on it.
            AcceptButton = _btnOk;
            CancelButton = _btnOk;

            // ResumeLayout(false) resumes layout without forcing an immediate pass.
            ResumeLayout(false);
        }

        #endregion
    }
}
