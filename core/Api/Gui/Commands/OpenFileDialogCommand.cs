/*
 * An open-file dialog command that keeps the base dialog defaults but requires the chosen file to
 * exist, allows only one file, and turns the read-only check box off and hides it.
 */
using System.Windows.Forms;
using Taldetec.Api.Common.Commands;


namespace Taldetec.Api.Gui.Commands {
    /// <summary>
    /// 'OpenFileDialog'
    /// </summary>
    public class OpenFileDialogCommand : FileDialogCommand<OpenFileDialog> {



        public OpenFileDialogCommand()
        :
            base(ECommandId.OpenDatabase) {
            // Clears the path; InitDialogProperties then runs a second time here, reapplying both
            // the base settings and this override's settings.
            FilePath = string.Empty;
            InitInstance();
        }

        private void InitInstance() {
            InitDialogProperties(Dialog);
        }

        protected override void InitDialogProperties(OpenFileDialog fd_) {
            base.InitDialogProperties(fd_);

            fd_.CheckFileExists = true;
            fd_.Multiselect = false;
            fd_.ReadOnlyChecked = false;
            fd_.ShowReadOnly = false;
        }
    }
}
