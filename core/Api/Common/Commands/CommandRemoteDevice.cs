/*
 * Command whose availability follows the progress of device actions. UpdateFrom reacts to other
 * commands starting and to finish notifications, and UpdateState asks the shared state manager
 * when one is set. Execute starts the attached asynchronous action, if there is one.
 */
namespace Taldetec.Api.Common.Commands
{
    using Data;
    using Enums;
    using Threading;

    #region REMOTE DEVICE

    public class CommandRemoteDevice : CommandRemote
    {
        public CommandRemoteDevice(ECommandId cmdId_, EState state_)
            : base(cmdId_, state_)
        {
        }

        #region BEHAVIOUR

        public override void UpdateFrom(Command command_, ECommandState commandState_)
        {
            // The same command starting for the same client disables this one until a notification
            // enables it again.
            if ((commandState_ == ECommandState.Starting) && Equals(command_.CmdId, CmdId) && command_.ClientCode == ClientCode)
            {
                CanExecute = false;
            }

            if (commandState_ == ECommandState.Notify)
            {
                ActionFinishedNotify notifyCmd = command_ as ActionFinishedNotify;
                if (notifyCmd != null)
                {
                    if (notifyCmd.Action == EAction.EXECUTE_CONNECTION && command_.ClientCode == ClientCode)
                    {
                        // After a connection run for this client, a nonzero exit code makes the
                        // command executable again; a zero code makes it non-executable.
                        CanExecute = (notifyCmd.ExitCode != 0);
                    }

                    if (notifyCmd.Action == EAction.MAIN_ACTION_READ)
                    {
                        // A finished read from any client re-evaluates availability through the
                        // state manager. Without a state manager, only a read for this client
                        // enables the command.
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
                    // Closing an MDI child changes availability only when a state manager exists.
                    if (StateManager != null)
                    {
                        CanExecute = StateManager.CanExecute(CmdId, ClientCode);
                    }
                }
            }
        }

        protected override void UpdateState()
        {
            if (StateManager != null)
            {
                CanExecute = StateManager.CanExecute(CmdId, ClientCode);
            }
        }

        protected override void Execute()
        {
            if (ExecAction != null)
            {
                ExecAction.Start();
            }
        }

        #endregion //BEHAVIOUR

        #region PROPERTIES

        public IExecAsync ExecAction { get; set; }

        public DataItemsSet DataItems { get; set; }

        #endregion //PROPERTIES
    }
    #endregion //REMOTE DEVICE
}
