/*
 * Command that cancels a running asynchronous action. Its availability follows the reading life
 * cycle of its own client: it turns on when reading starts and off when the read finishes.
 */
namespace Taldetec.Api.Common.Commands
{
    using Enums;
    using Threading;

    #region STOP EXEC COMMAND

    public class StopExecCommand : CommandRemote
    {
        public StopExecCommand() : base(ECommandId.StopReading, EState.Visible | EState.Async)
        {
        }
        
        #region BEHAVIOUR

        public override void UpdateFrom(Command command_, ECommandState commandState_)
        {
            // Commands belonging to other clients never change this one.
            if (command_.ClientCode != ClientCode)
                return;

            if (commandState_ == ECommandState.Starting)
            {
                // Starting a read enables stopping it, while starting this stop command disables a
                // second stop.
                if (command_.CmdId.Equals(ECommandId.StartReading))
                {
                    CanExecute = true;
                }
                else if (Equals(command_.CmdId, CmdId))
                {
                    CanExecute = false;
                }
            }

            if (commandState_ == ECommandState.Notify)
            {
                ActionFinishedNotify notifyCmd = command_ as ActionFinishedNotify;
                if (notifyCmd != null && command_.ClientCode == ClientCode)
                {
                    if (notifyCmd.Action == EAction.EXECUTE_CONNECTION)
                    {
                        // Stopping stays available after a connection run only if that run exited
                        // with EXIT_OK; a finished read disables it.
                        CanExecute = notifyCmd.ExitCode == DefaultExitCondition.EExitCode.EXIT_OK;
                    }
                    if (notifyCmd.Action == EAction.MAIN_ACTION_READ)
                    {
                        CanExecute = false;
                    }
                }
            }
        }

        /// <summary>
        /// Cancels the attached action rather than starting it.
        /// </summary>
        protected override void Execute()
        {
            if (ExecAction != null)
            {
                ExecAction.CancelAsync();
            }
        }
        #endregion //BEHAVIOUR

        #region PROPERTIES
        public IExecAsync ExecAction { get; set; }
        #endregion //PROPERTIES
    }
    #endregion //STOP EXEC COMMAND
}
