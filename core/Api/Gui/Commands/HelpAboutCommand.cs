/*
 * Shows FormAbout modally, owned by the command's Window. Only when no form is set does it raise
 * the static Action event instead; with neither, execution does nothing.
 */
using System;
using System.Windows.Forms;
using Taldetec.Api.Commands;
using Taldetec.Api.Common.Commands;


namespace Taldetec.Api.Gui.Commands {
    /// <summary>
    /// 'Command' for view the 'Help about'-Page/Dialog
    /// </summary>
    /// <remarks>'CommandHelpAbout'</remarks>
    public class HelpAboutCommand : CommandWithWindow {
        public static event EventHandler Action;

        public Form FormAbout { get; set; }





        public HelpAboutCommand()
        :
            base(ECommandId.HelpAbout) {
        }

        protected override void Execute() {
                if (FormAbout != null) {
                    FormAbout.ShowDialog(Window);
                    return;
                }

                if (Action != null) {
                    Action(this, new EventArgs());
                    return;
                }
        }
    }
}
