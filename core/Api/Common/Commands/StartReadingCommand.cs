/*
 * Device command with the StartReading id, created visible and asynchronous. Its UpdateFrom
 * repeats the rules of CommandRemoteDevice: it disables itself while its own run starts for this
 * client and re-enables from finish notifications.
 */
namespace Taldetec.Api.Common.Commands
{
    #region START EXEC CONNECTION

    public class StartReadingCommand : CommandRemoteDevice
    {
        public StartReadingCommand() : base(ECommandId.StartReading, EState.Visible | EState.Async)
        {
        }
        #endregion //START EXEC CONNECTION

        #region BEHAVIOUR

        public override void UpdateFrom(Command command_, ECommandState commandState_)
        {
            if ((commandState_ == ECommandState.Starting) && Equals(command_.CmdId, CmdId) && command_.ClientCode == ClientCode)
            {
                CanExecute = false;
            }
            
            if (commandState_ == ECommandState.Notify)
            {
                ActionFinishedNotify notifyCmd = command_ as ActionFinishedNotify;
                if (notifyCmd != null)
                {
                    if (notifyCmd.Action == Threading.EAction.EXECUTE_CONNECTION && command_.ClientCode == ClientCode)
                    {
                        // A nonzero exit code from this client's connection run enables reading
                        // again; a zero code disables it.
                        CanExecute = (notifyCmd.ExitCode != 0);
                    }

                    if (notifyCmd.Action == Threading.EAction.MAIN_ACTION_READ)
                    {
                        // A finished read from any client triggers a state-manager check. Without
                        // a state manager, only this client's read re-enables the command.
                        if (StateManager != null)
                        {
                            CanExecute = StateManager.CanExecute(CmdId, ClientCode);
                        }
                        else if (command_.ClientCode == ClientCode)
                        {
                            CanExecute = true;
                        }
                    }
                }

                MdiChildClosedNotify notifyCmd2 = command_ as MdiChildClosedNotify;
                if (notifyCmd2 != null)
                {
                    // On an MDI child close, availability changes only if a state manager is
                    // present.
                    if (StateManager != null)
                    {
                        CanExecute = StateManager.CanExecute(CmdId, ClientCode);
                    }
                }
            }
        }
        #endregion //BEHAVIOUR
    }
}
