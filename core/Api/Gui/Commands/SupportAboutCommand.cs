/*
 * Opens the support form as a modal dialog over MainForm, with the configured icon and
 * identification text as its title. If a form of that type is already among MainForm's MDI
 * children, the stored form is brought to the front instead.
 */
using System.Drawing;
using System.Windows.Forms;
using Taldetec.Api.Common.Commands;
using Taldetec.Api.Gui.Forms;
using Taldetec.Api.Tools;


namespace Taldetec.Api.Gui.Commands {
    /// <summary>
    /// 'Command' for view the 'Support about'-Page/Dialog
    /// </summary>
    /// <remarks>'CommandSupportAbout'</remarks>
    public class SupportAboutCommand : Taldetec.Api.Common.Commands.Command {
        /// <summary>
        /// Assigned only when Execute creates a new form; the bring-to-front branch uses this
        /// reference.
        /// </summary>
        private SupportForm _configureForm;

        public Icon SupportIcon { get; set; }
        public string Identification { get; set; }
        public Form MainForm { get; set; }







        public SupportAboutCommand()
            :
            base(ECommandId.SupportAbout) {
        }

        protected override void Execute() {
                // MainForm must be set before execution, since its MdiChildren are searched for an
                // existing SupportForm.
                bool ok = Utils.DoesFormTypeExist(typeof(SupportForm), MainForm.MdiChildren);
                if (!ok) {
                    _configureForm = new SupportForm {
                        StartPosition = FormStartPosition.CenterParent, 
                        Icon = SupportIcon, 
                        Text = Identification
                    };
                    _configureForm.ShowDialog(MainForm);
                }
                else {
                    _configureForm.BringToFront();
                }
            }
    }
}
