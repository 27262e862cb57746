/*
 * Passes FileName to the shared FrameworkManager to open an existing database, and registers the
 * AnyData and FileMode states.
 */
using Taldetec.Framework;


namespace Taldetec.Api.Gui.Commands {
    /// <summary>
    /// 'Command' for opening (selecting) an existing device-'Database'
    /// </summary>
    /// <remarks>'CommandOpenDatabase'</remarks>
    public class OpenDatabaseCommand : Taldetec.Api.Common.Commands.Command {
        public string FileName { get; set; }






        public OpenDatabaseCommand()
        :
            base(Taldetec.Api.Common.Commands.ECommandId.OpenDatabase,
                 Taldetec.Api.Common.Commands.Command.EState.AnyData | Taldetec.Api.Common.Commands.Command.EState.FileMode) {
            // The name starts empty rather than null, so an unset name reaches OpenDatabase as an
            // empty string.
            FileName = string.Empty;
        }

        protected override void Execute() {
            Singleton<FrameworkManager>.Inst.OpenDatabase(FileName);
        }
    }
}
