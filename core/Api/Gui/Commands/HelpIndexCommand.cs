/*
 * Opens the help index through the shared HelpManager, choosing the plugin variant when
 * HelpFileName is set, then raises the static Action event for any subscribers.
 */
using System;
using Taldetec.Api.Common.Commands;
using Taldetec.Api.Help;


namespace Taldetec.Api.Gui.Commands {
    /// <summary>
    /// 'Command' for view the 'Index' of the 'Help'-'Window'
    /// </summary>
    /// <remarks>'CommandHelpIndex'</remarks>
    public class HelpIndexCommand : Taldetec.Api.Commands.HelpBaseCommand {
        public static event EventHandler Action;




        public HelpIndexCommand()
        :
            base(ECommandId.HelpIndex) {
        }

        protected override void Execute() {
            // A null or empty HelpFileName selects the main help index.
            if(string.IsNullOrEmpty(HelpFileName)) {
                Singleton<HelpManager>.Inst.ShowHelpIndex();
            } else {
                Singleton<HelpManager>.Inst.ShowPluginHelpIndex(HelpFileName);
            }

            if (Action != null) {
                Action(this, new EventArgs());
            }
        }
    }
}
