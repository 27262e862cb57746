/*
 * Base for notification commands: it has no state flags and an empty Execute, so instances act as
 * messages, as in the UpdateFrom handlers.
 */
namespace Taldetec.Api.Common.Commands
{
    #region NotifyCommand

    public class NotifyCommand : Command
    {
        protected NotifyCommand(ECommandId cmdId_) : base(cmdId_, EState.None)
        {
        }
        
        protected override void Execute()
        {
        }
    }
    #endregion //NotifyCommand
}
