/*
 * Opens the help search through the shared HelpManager, choosing the plugin variant when
 * HelpFileName is set, and afterwards raises the static Action event for any subscribers.
 */
using System;
using Taldetec.Api.Common.Commands;
using Taldetec.Api.Help;

namespace Taldetec.Api.Gui.Commands {
    /// <summary>
    /// 'Command' for view the 'Search' of the 'Help'-'Window'
    /// </summary>
    /// <remarks>'CommandHelpSearch'</remarks>
    public class HelpSearchCommand : Taldetec.Api.Commands.HelpBaseCommand {
        public static event EventHandler Action;




        public HelpSearchCommand()
        :
            base(ECommandId.HelpSearch) {
        }

        protected override void Execute() {
            // A null or empty HelpFileName selects the main help search.
            if(string.IsNullOrEmpty(HelpFileName)) {
                Singleton<HelpManager>.Inst.ShowHelpSearch();
            } else {
                Singleton<HelpManager>.Inst.ShowPluginHelpSearch(HelpFileName);
            }

            if (Action != null) {
                Action(this, new EventArgs());
            }
        }
    }
}
