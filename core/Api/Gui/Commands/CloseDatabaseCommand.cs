/*
 * Closes the active database and opens the default one through the shared FrameworkManager
 * instance. The constructor registers the command's id and its AnyData and FileMode states with
 * the base Command.
 */
using Taldetec.Framework;

namespace Taldetec.Api.Gui.Commands {
    /// <summary>
    /// 'Command' for closing the 'current activated' device-'Database'
    /// </summary>
    /// <remarks>'CommandCloseDatabase'</remarks>
    public class CloseDatabaseCommand : Taldetec.Api.Common.Commands.Command {


        public CloseDatabaseCommand()
        :
            base(Taldetec.Api.Common.Commands.ECommandId.CloseDatabase,
                 Taldetec.Api.Common.Commands.Command.EState.AnyData | Taldetec.Api.Common.Commands.Command.EState.FileMode) {
        }

        protected override void Execute() {
            Singleton<FrameworkManager>.Inst.CloseActDbOpenDefDb();
        }
    }
}
