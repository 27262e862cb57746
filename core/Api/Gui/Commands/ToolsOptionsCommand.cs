/*
 * Shows FormOptions modally, owned by the command's Window. Only when no form is set does it raise
 * the static Action event instead; with neither, execution does nothing.
 */
using System;
using System.Windows.Forms;
using Taldetec.Api.Commands;
using Taldetec.Api.Common.Commands;


namespace Taldetec.Api.Gui.Commands {
    /// <summary>
    /// 'Command' for view the 'Tools Options'-Page/Dialog
    /// </summary>
    /// <remarks>'CommandToolsOptions'</remarks>
    public class ToolsOptionsCommand : CommandWithWindow {
        public static event EventHandler Action;

        public Form FormOptions { get; set; }





        public ToolsOptionsCommand()
        :
            base(ECommandId.ToolsOptions) {
        }

        protected override void Execute() {
            if (FormOptions != null) {
                    FormOptions.ShowDialog(Window);
                    return;
                }

                if (Action != null) {
                    Action(this, new EventArgs());
                    return;
                }
        }
    }
}
