/*
 * Passes FileName to the shared FrameworkManager to rename the current database, and registers the
 * AnyData and FileMode states.
 */
using Taldetec.Framework;


namespace Taldetec.Api.Gui.Commands {
    /// <summary>
    /// 'Command' for renaming the current device-'Database'
    /// </summary>
    /// <remarks>'CommandRenameDatabase'</remarks>
    public class RenameDatabaseCommand : Taldetec.Api.Common.Commands.Command {
        public string FileName { get; set; }




        public RenameDatabaseCommand()
        :
            base(Taldetec.Api.Common.Commands.ECommandId.RenameDatabase,
                 Taldetec.Api.Common.Commands.Command.EState.AnyData | Taldetec.Api.Common.Commands.Command.EState.FileMode) {
            // The name starts empty rather than null, so an unset name reaches RenameDatabase as
            // an empty string.
            FileName = string.Empty;
        }

        protected override void Execute() {
            Singleton<FrameworkManager>.Inst.RenameDatabase(FileName);
        }
    }
}
