using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Taldetec.Api.Gui.Elements;
using Taldetec.Api.Gui.Elements.Buttons;
using Taldetec.Api.Oem;
using Taldetec.Api.Oem.Interfaces;

namespace Taldetec.Api.Gui.Forms
{
    /// <summary>
    /// Help / Technical support: the OEM support addresses (address, phone and fax, mail,
    /// internet), one block each; mail and internet entries open as links.
    /// </summary>
    public sealed class SupportForm : Form
    {
        #region fields

        private readonly FlowLayoutPanel _addresses;
        private readonly Foot _footer;
        private readonly ButtonClose _btnClose;

        #endregion

        #region methods

        public SupportForm()
        {
            SuspendLayout();

            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(460, 360);
            OemSettings.SetTextStandard(this);

            _addresses = new FlowLayoutPanel();
            _addresses.Dock = DockStyle.Fill;
            _addresses.FlowDirection = FlowDirection.TopDown;
            _addresses.WrapContents = false;
            _addresses.AutoScroll = true;
            _addresses.Padding = new Padding(10);

            foreach (Api.Oem.Interfaces.ISupportAddress address in OemSettings.GetSupportedAddresses())
            {
                AddEntry(address.CompanyAddress);
                AddEntry(address.CompanyPhoneFax);
                AddEntry(address.CompanyMail);
                AddEntry(address.CompanyInternet);
            }

            _btnClose = new ButtonClose();
            _btnClose.Dock = DockStyle.Right;
            _btnClose.Click += (sender_, evArgs_) => Close();
            _footer = new Foot();
            _footer.Controls.Add(_btnClose);
            OemSettings.SetTextFooter(_footer);
            OemSettings.SetTextFooter(_btnClose);

            Controls.Add(_addresses);
            Controls.Add(_footer);

            CancelButton = _btnClose;

            ResumeLayout(false);
        }

        /// <summary>
        /// An entry with a link shows as label and link; one without as label and text. Empty
        /// entries (null) are left out.
        /// </summary>
        private void AddEntry(ISupportEntry entry_)
        {
            if (entry_ == null)
                return;

            var line = new LinkLabelSupport();
            line.AutoSize = true;
            line.LabelText = entry_.Label;
            line.LinkLabelText = entry_.Text;
            line.LinkLabelLink = entry_.Link;
            line.LinkClicked += OnLinkClicked;
            _addresses.Controls.Add(line);
        }

        private static void OnLinkClicked(object sender_, LinkLabelLinkClickedEventArgs evArgs_)
        {
            // The entry keeps its link in the link label's Tag (LinkLabelSupport.LinkLabelLink).
            var linkLabel = sender_ as LinkLabel;
            var link = linkLabel == null ? null : linkLabel.Tag as string;
            if (string.IsNullOrEmpty(link))
                return;

            try
            {
                Process.Start(link);
            }
            catch
            {
            }
        }

        #endregion
    }
}
