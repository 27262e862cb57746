/*
 * Carries a finished run's final exit code, the worker's exception and the cancel flag;
 * ExecAsync.Close fills it when the run completes and sends it through Finished.
 */
using System;


namespace Taldetec.Api.Threading
{
    using Exception = System.Exception;
    public class ExecCompletedEventArgs : ActionEventArgs
    {
        public ExecCompletedEventArgs(EAction actionId_, DefaultExitCondition.EExitCode exitCode_, Exception exception_, bool cancelled_)
            : base(actionId_)
        {
            Cancelled = cancelled_;
            this.Exception = exception_;
            ExitCode = exitCode_;
        }

        public DefaultExitCondition.EExitCode ExitCode { get; private set; }

        public Exception Exception { get; private set; }

        public bool Cancelled { get; private set; }

        public override string ToString()
        {
            // Exception prints through its own ToString, and as empty text when it is null.
            var text = string.Format("id={0}, exit={1}, except={2}, canc={3}", ActionId, ExitCode, Exception, Cancelled);
            return text;
        }
    }
}
