using System.Windows.Forms;
using Taldetec.Api.Gui.Sessions;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Forms.Templates
{
    /// <summary>
    /// Base of the forms that open as child windows of the main window (device list, exception
    /// report): a header along the top and a footer for the buttons along the bottom, both in the
    /// OEM colours. It stays out of the task bar; its parent window lists it.
    /// </summary>
    public class BaseFormMdiChild : BaseFormTemplate
    {
        #region fields

        protected Head Header;
        protected Foot Footer;

        #endregion

        #region methods

        public BaseFormMdiChild() : this(null)
        {
        }

        public BaseFormMdiChild(FormSession session_) : base(session_)
        {
            InitInstance();
        }

        private void InitInstance()
        {
            SuspendLayout();

            Header = new Head();
            Header.Name = "Header";
            Footer = new FootWithDelimiter();
            Footer.Name = "Footer";

            OemSettings.SetTextHeader(Header);
            OemSettings.SetTextFooter(Footer);

            Controls.Add(Header);
            Controls.Add(Footer);

            ShowInTaskbar = false;

            ResumeLayout(false);
        }

        /// <summary>
        /// Gives the footer and every control on it the OEM footer colours and font.
        /// </summary>
        protected void SetOemForFooterControls()
        {
            OemSettings.SetTextFooter(Footer);
            foreach (Control control in Footer.Controls)
            {
                OemSettings.SetTextFooter(control);
            }
        }

        #endregion
    }
}
