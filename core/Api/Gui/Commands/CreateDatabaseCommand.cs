/*
 * Creates a database through the shared FrameworkManager instance, using the file name the caller
 * sets before execution.
 */
using Taldetec.Framework;


namespace Taldetec.Api.Gui.Commands {
    /// <summary>
    /// 'Command' for creating a new device-'Database'
    /// </summary>
    /// <remarks>'CommandCreateDatabase'</remarks>
    public class CreateDatabaseCommand : Taldetec.Api.Common.Commands.Command {
        public string FileName { get; set; }






        public CreateDatabaseCommand()
        :
            base(Taldetec.Api.Common.Commands.ECommandId.CreateDatabase,
                 Taldetec.Api.Common.Commands.Command.EState.AnyData | Taldetec.Api.Common.Commands.Command.EState.FileMode) {
            // The name starts empty rather than null, so Execute passes an empty string if the
            // caller never sets one.
            FileName = string.Empty;
        }

        protected override void Execute() {
            Singleton<FrameworkManager>.Inst.CreateDatabase(FileName);
        }
    }
}
