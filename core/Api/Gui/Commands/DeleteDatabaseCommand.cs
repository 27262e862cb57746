/*
 * Hands deletion of the current database to the shared FrameworkManager instance. It takes no
 * arguments and registers the AnyData and FileMode states.
 */
using Taldetec.Framework;

namespace Taldetec.Api.Gui.Commands {
    /// <summary>
    /// 'Command' for deleting the current device-'Database'
    /// </summary>
    /// <remarks>'CommandDeleteDatabase'</remarks>
    public class DeleteDatabaseCommand : Taldetec.Api.Common.Commands.Command {


        public DeleteDatabaseCommand()
        :
            base(Taldetec.Api.Common.Commands.ECommandId.DeleteDatabase,
                 Taldetec.Api.Common.Commands.Command.EState.AnyData | Taldetec.Api.Common.Commands.Command.EState.FileMode) {
        }

        protected override void Execute() {
            Singleton<FrameworkManager>.Inst.DeleteDatabase();
        }
    }
}
