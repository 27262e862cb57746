/*
 * Visible and enabled command that starts an attached asynchronous action to write data. It does
 * nothing at all when DataItems is null, and it only writes a trace message when data is present
 * but no action is attached.
 */
namespace Taldetec.Api.Common.Commands
{
    using System.Diagnostics;
    using Data;
    using Threading;

    #region WRITE COMMAND

    public class WriteDataCommand : Command
    {
        #region BEHAVIOUR

        public WriteDataCommand(ECommandId cmdId_) : base(cmdId_, EState.Visible | EState.Enable)
        {
        }

        protected override void Execute()
        {
            if (DataItems != null)
            {
                if (ExecAction != null)
                {
                    ExecAction.Start();
                }
                else
                {
                    Trace.WriteLine("Nothing to execute");
                }
            }
        }
        #endregion //BEHAVIOUR

        #region PROPERTIES

        public DataItemsSet DataItems { get; set; }

        public IExecAsync ExecAction { get; set; }

        #endregion //PROPERTIES
    }
    #endregion // WRITE COMMAND
}
