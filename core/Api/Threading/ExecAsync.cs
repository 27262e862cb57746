/*
 * Runs one unit of work on a BackgroundWorker and reports its life cycle through an
 * IActionNotification. Start wires up the worker and launches it. Worker_DoWork sends Started,
 * calls the DoWork override and turns a compare error into EXIT_OK plus a pending warning. On
 * completion, RunWorkerCompleted raises OnRunWorkerCompletedEvent, and Close(evArgs) unhooks the
 * worker, drops it and sends Finished; the pending warning then goes out and the finish event is
 * released. ExitCode, set by the override, decides CanExecuteNext, which a queue reads before
 * going on. Static ActionError helpers turn an id or an exception into an error, warning or info
 * event.
 */
using System;
using System.Threading;
using Taldetec.Api.Core;
using Taldetec.Api.Logging;
using Taldetec.Api.Tools;
using Application = System.Windows.Forms.Application;


namespace Taldetec.Api.Threading
{
    using Exception = System.Exception;
    public abstract class ExecAsync : IExecAsync
    {
        public abstract void DoWork(object sender_, System.ComponentModel.DoWorkEventArgs evArgs_);

        /// <summary>
        /// False again after a run has finished, because Close(evArgs) sets _worker to null.
        /// </summary>
        public bool IsActive
        {
            get { return ((_worker != null) && (_worker.IsBusy)); }
        }

        public virtual bool CanExecute
        {
            get { return true; }
        }

        /// <summary>
        /// Only EXIT_OK allows a following step. Worker_DoWork has already turned a compare error
        /// into EXIT_OK, so it does not stop a queue.
        /// </summary>
        public virtual bool CanExecuteNext
        {
            get
            {
                var canExecuteNext = (ExitCode == DefaultExitCondition.EExitCode.EXIT_OK);
                return canExecuteNext;
            }
        }

        private bool CancellationPending
        {
            get
            {
                bool cancelled = false;
                if (_worker != null)
                {
                    cancelled = _worker.CancellationPending;
                }

                return cancelled;
            }
        }

        public DefaultExitCondition.EExitCode ExitCode
        {
            get { return _exitCode; }
            protected set { _exitCode = value; }
        }

        /// <summary>
        /// May be null; every send in this class checks for that and then skips the notification.
        /// </summary>
        protected IActionNotification ActionNotification { get; private set; }

        protected EAction ActionId { get; private set; }

        #region event handlers

        public event System.ComponentModel.RunWorkerCompletedEventHandler OnRunWorkerCompletedEvent = null;

        #endregion

        private enum Errors
        {
            None = 0,
            CompareWasNotOk = 82
        }

        private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(ExecAsync));
        private Errors _error;
        /// <summary>
        /// Created here, and again in Start after Close(evArgs) has dropped it, so each run after
        /// the first uses a fresh worker.
        /// </summary>
        private System.ComponentModel.BackgroundWorker _worker = new System.ComponentModel.BackgroundWorker();
        /// <summary>
        /// Created unsignaled, so WaitFinishing without a timeout blocks until a started run
        /// completes.
        /// </summary>
        private readonly ManualResetEvent _finishWaiter = new ManualResetEvent(false);
        private bool _isStarted;
        private DefaultExitCondition.EExitCode _exitCode;

        protected ExecAsync(EAction actionId_, IActionNotification actionNotification_)
        {
            ExitCode = DefaultExitCondition.EExitCode.EXIT_OK;

            ActionId = actionId_;
            ActionNotification = actionNotification_;

            if (_worker != null)
            {
                _worker.WorkerSupportsCancellation = true;
            }
        }

        /// <summary>
        /// Allowed only between runs: _isStarted is true from Start until the completion handler
        /// ends, and during that time this throws.
        /// </summary>
        public void UpdateActionNotification(IActionNotification notification_)
        {
            if (_isStarted)
            {
                throw new Exception(string.Format("Could not set new ActionNotification. ExecAsync started: {0}", _isStarted));
            }

            ActionNotification = notification_;
        }

        public virtual void Start()
        {
            // Close(evArgs) at the end of the previous run left _worker null, so a new one is
            // built here.
            if (_worker == null)
            {
                _worker = new System.ComponentModel.BackgroundWorker {WorkerSupportsCancellation = true};
            }

            if (!_worker.IsBusy)
            {
                // Removing before adding keeps exactly one subscription per handler, however often
                // Start is called on the same worker.
                _worker.DoWork -= Worker_DoWork;
                _worker.DoWork += Worker_DoWork;
                _worker.RunWorkerCompleted -= Worker_RunWorkerCompleted;
                _worker.RunWorkerCompleted += Worker_RunWorkerCompleted;

                _isStarted = true;
                _error = Errors.None;
                // Clears a waiter left signaled by the previous run, so WaitFinishing blocks until
                // this run completes.
                _finishWaiter.Reset();
                LanguageHelper.StartThread(_worker);
            }
            else
            {
                _log.Warn("Start was not executed as intended - worker is already busy!");
            }
        }

        private void Worker_DoWork(object sender_, System.ComponentModel.DoWorkEventArgs evArgs_)
        {
            LanguageHelper.InitThread(evArgs_);

            // On .NET Framework a thread's name can be set only once, and setting it again throws
            // InvalidOperationException. A pooled thread reused by a later run may already carry a
            // name, so that failure is ignored.
            try
            {
                System.Threading.Thread.CurrentThread.Name = string.Format("{0}, id={1}", GetType().Name, ActionId);
            }
            catch (InvalidOperationException)
            {
            }

            if (ActionNotification != null)
            {
                var evArgs = new ActionEventArgs(ActionId);
                ActionNotification.Started(this, evArgs);
            }

            DoWork(sender_, evArgs_);

            // Example: DoWork ends with EXIT_CMP_ERROR (2), so the step is recorded as EXIT_OK.
            // CanExecuteNext therefore stays true and a queue carries on, while _error keeps the
            // compare failure to be sent as a warning after completion.
            if (ExitCode == DefaultExitCondition.EExitCode.EXIT_CMP_ERROR)
            {
                _error = Errors.CompareWasNotOk;
                ExitCode = DefaultExitCondition.EExitCode.EXIT_OK;
            }
        }

        private void Worker_RunWorkerCompleted(object sender_, System.ComponentModel.RunWorkerCompletedEventArgs evArgs_)
        {
            // Runs first, so completion subscribers and the Finished notice see the final ExitCode
            // before any warning is sent.
            RunWorkerCompleted(sender_, evArgs_);

            if (_error != Errors.None)
            {
                // Lets queued window messages be processed before the warning goes out.
                Application.DoEvents();

                if (ActionNotification != null)
                {
                    ActionNotification.Error(this, new WarningEvent(_error));
                }
                _error = Errors.None;
            }
            _isStarted = false;
            // Released last, so a caller of WaitFinishing returns only after all completion
            // notices. The event is reset when the next run starts.
            _finishWaiter.Set();
        }

        private void InvokeOnRunWorkerCompletedEvent(System.ComponentModel.RunWorkerCompletedEventArgs evArgs_)
        {
            System.ComponentModel.RunWorkerCompletedEventHandler handler = OnRunWorkerCompletedEvent;
            if (handler != null)
            {
                handler(this, evArgs_);
            }
        }

        public bool IsOnRunWorkerCompletedEventAssigned()
        {
            System.ComponentModel.RunWorkerCompletedEventHandler handler = OnRunWorkerCompletedEvent;
            return (handler != null);
        }

        public void WaitFinishing()
        {
            WaitFinishing(0);
        }

        /// <summary>
        /// Zero or a negative value waits without limit. A positive timeout bounds the wait, but
        /// its result is dropped, so a return does not show that the run completed.
        /// </summary>
        public void WaitFinishing(int timeoutMs_)
        {
            if (timeoutMs_ > 0)
            {
                _finishWaiter.WaitOne(timeoutMs_, false);
            }
            else
            {
                _finishWaiter.WaitOne();
            }
        }

        /// <summary>
        /// CancelAsync only sets the worker's cancellation flag, and the run stops only if DoWork
        /// checks it. The loop then polls for up to 100 rounds of 3 ms, about 300 ms, and returns
        /// as soon as the worker is idle. If _worker is already null, no early return occurs and
        /// the full wait passes.
        /// </summary>
        public virtual void Close()
        {
            if (_worker != null)
            {
                _worker.CancelAsync();
            }

            System.Threading.Thread.Sleep(1);

            for (int i = 0; i < 100; i++)
            {
                if ((_worker != null) && !_worker.IsBusy)
                {
                    return;
                }
                System.Threading.Thread.Sleep(3);
            }
        }

        /// <summary>
        /// Called from RunWorkerCompleted. evArgs_ may be null, which reports no exception and no
        /// cancel in the ExecCompletedEventArgs.
        /// </summary>
        protected virtual void Close(System.ComponentModel.RunWorkerCompletedEventArgs evArgs_)
        {
            if (_worker != null)
            {
                _worker.DoWork -= Worker_DoWork;
                _worker.RunWorkerCompleted -= Worker_RunWorkerCompleted;
            }
            _worker = null;

            var notification = ActionNotification;
            if (notification != null)
            {
                Exception exc = null;
                bool cancelled = false;
                if (evArgs_ != null)
                {
                    exc = evArgs_.Error;
                    cancelled = evArgs_.Cancelled;
                }
                var args = new ExecCompletedEventArgs(ActionId, ExitCode, exc, cancelled);
                notification.Finished(this, args);
            }
        }

        public virtual void RunWorkerCompleted(object sender_, System.ComponentModel.RunWorkerCompletedEventArgs evArgs_)
        {
            // The completion event, which a queue uses to start its next step, fires before Close
            // sends Finished.
            InvokeOnRunWorkerCompletedEvent(evArgs_);
            Close(evArgs_);
        }

        public virtual void CancelAsync()
        {
            if (_worker != null)
            {
                _worker.CancelAsync();
            }
        }

        public static bool ActionError(object sender_, IActionNotification actionNotification_,
            Enum errId_, ErrorEventArgs.ESeverity severity_ = ErrorEventArgs.ESeverity.Error)
        {
            // Returns false when nothing was sent, and true after the event was handed to the
            // notification.
            if (actionNotification_ == null)
            {
                return false;
            }

            ErrorEventArgs evArgs = null;
            // Error, Warning and Info get their own event types; any other severity goes into a
            // plain ErrorEventArgs carrying that severity.
            switch (severity_)
            {
                case ErrorEventArgs.ESeverity.Error:
                    evArgs = new ErrorEvent(errId_);
                    break;
                case ErrorEventArgs.ESeverity.Warning:
                    evArgs = new WarningEvent(errId_);
                    break;
                case ErrorEventArgs.ESeverity.Info:
                    evArgs = new InfoEvent(errId_);
                    break;
                default:
                    evArgs = new ErrorEventArgs(errId_, severity_);
                    break;
            }
            actionNotification_.Error(sender_, evArgs);
            return true;
        }

        public static bool ActionError(object sender_, IActionNotification actionNotification_,
            Exception innerExc_, ErrorEventArgs.ESeverity severity_ = ErrorEventArgs.ESeverity.Error)
        {
            // A null exception is handled like a missing notification: nothing is sent and false
            // is returned.
            if ((actionNotification_ == null) || (innerExc_ == null))
            {
                return false;
            }

            ErrorEventArgs evArgs = null;
            switch (severity_)
            {
                case ErrorEventArgs.ESeverity.Error:
                    evArgs = new ErrorEvent(innerExc_);
                    break;
                case ErrorEventArgs.ESeverity.Warning:
                    evArgs = new WarningEvent(innerExc_);
                    break;
                case ErrorEventArgs.ESeverity.Info:
                    evArgs = new InfoEvent(innerExc_);
                    break;
                default:
                    evArgs = new ErrorEventArgs(innerExc_, severity_);
                    break;
            }
            actionNotification_.Error(sender_, evArgs);
            return true;
        }

        protected bool ActionError(Enum errId_, ErrorEventArgs.ESeverity severity_ = ErrorEventArgs.ESeverity.Error)
        {
            _log.DebugFormat("ActionError: {0}", errId_.ToString());
            return ActionError(this, ActionNotification, errId_, severity_);
        }

        protected bool ActionWarning(Enum errId_)
        {
            return ActionError(errId_, ErrorEventArgs.ESeverity.Warning);
        }

        protected bool ActionInfo(Enum errId_)
        {
            return ActionError(errId_, ErrorEventArgs.ESeverity.Info);
        }

        protected bool ActionError(Exception innerExc_, ErrorEventArgs.ESeverity severity_ = ErrorEventArgs.ESeverity.Error)
        {
            return ActionError(this, ActionNotification, innerExc_, severity_);
        }

        public override string ToString()
        {
            string info = string.Format("{0}, id={1}, exe={2}, next={3}, pend={4}, act={5}, event={6}, exit={7}",
                GetType().Name, ActionId, CanExecute, CanExecuteNext, CancellationPending, IsActive, IsOnRunWorkerCompletedEventAssigned(), ExitCode);
            return info;
        }
    }
}
