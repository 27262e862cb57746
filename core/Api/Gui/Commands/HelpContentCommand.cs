/*
 * Opens the help contents through the shared HelpManager, using the plugin variant when
 * HelpFileName is set, and then raises the static Action event for any subscribers.
 */
using System;
using Taldetec.Api.Common.Commands;
using Taldetec.Api.Help;


namespace Taldetec.Api.Gui.Commands {
    /// <summary>
    /// 'Command' for view the 'Contents' of the 'Help'-'Window'
    /// </summary>
    /// <remarks>'CommandHelpContent'</remarks>
    public class HelpContentCommand : Taldetec.Api.Commands.HelpBaseCommand {
        public static event EventHandler Action;




        public HelpContentCommand()
        :
            base(ECommandId.HelpContent) {
        }

        protected override void Execute() {
            // A null or empty HelpFileName selects the main help rather than a plugin's.
            if(string.IsNullOrEmpty(HelpFileName)) {
                Singleton<HelpManager>.Inst.ShowHelpTopic();
            } else {
                Singleton<HelpManager>.Inst.ShowPluginHelpTopic(HelpFileName);
            }

            if (Action != null) {
                Action(this, new EventArgs());
            }
        }
    }
}
