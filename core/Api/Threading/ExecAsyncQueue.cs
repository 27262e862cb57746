/*
 * Runs ExecAsync steps one after another, in the order they were added. Start records the UI
 * culture and calls StartNextAction, which dequeues and starts the next runnable step. Each step's
 * completion event lands in ExecRunWorkerCompletedEvent, which then calls either StartNextAction
 * again or FinishQueue, off the completing thread. FinishQueue reports the queue's exit code
 * through OnActionQueueFinished and releases WaitFinishing. One lock guards the queue and the
 * registered list and another guards the current step, while volatile flags carry the running and
 * cancelled states between threads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Threading;
using Taldetec.Api.Common;
using Taldetec.Api.Core;
using Taldetec.Api.Core.CommonHandlers;
using Taldetec.Api.Logging;


namespace Taldetec.Api.Threading
{
    using Exception = System.Exception;
    public class ExecAsyncQueue : IExecAsync
    {
        public bool CanExecute
        {
            get { return true; }
        }

        /// <summary>
        /// True before Start and after each step completes, and false while a started step runs.
        /// </summary>
        public bool CurrentExecStepFinished
        {
            get { return _currentExecStepFinished; }
        }

        public virtual void Init()
        {
        }

        /// <summary>
        /// A null step is ignored. The same step object may be enqueued more than once, but its
        /// completion handler is hooked only once.
        /// </summary>
        protected void AddExecStep(ExecAsync exec_)
        {
            if (exec_ == null)
            {
                return;
            }

            lock (_lockObjRegisteredExecSteps)
            {
                // This checks the registered list, so a step that was already dequeued is not
                // hooked a second time.
                if (!_registeredExecSteps.Contains(exec_))
                {
                    exec_.OnRunWorkerCompletedEvent += ExecRunWorkerCompletedEvent;
                    _registeredExecSteps.Add(exec_);
                }
                else
                {
                    _log.Debug("Ein Ausführungsschritt sollte doppelt hinzugefügt werden!");
                }
                _execQueue.Enqueue(exec_);
            }
        }

        /// <summary>
        /// Unhooks every step ever added and empties the queue. A running step keeps running, but
        /// its completion no longer reaches this queue.
        /// </summary>
        public void Clear()
        {
            lock (_lockObjRegisteredExecSteps)
            {
                foreach (var execute in _registeredExecSteps)
                {
                    execute.OnRunWorkerCompletedEvent -= ExecRunWorkerCompletedEvent;
                }
                _registeredExecSteps.Clear();
                _execQueue.Clear();
            }
        }

        #region event handlers

        public event OnActionFinishedHandler OnFinished = null;
        public event OnActionQueueFinishedHandler OnActionQueueFinished = null;
        public event OnErrorHandler OnError = null;

        #endregion
        private readonly Queue<ExecAsync> _execQueue = new Queue<ExecAsync>();
        private ExecAsync _currentExecStep = null;
        private List<ExecAsync> _registeredExecSteps = new List<ExecAsync>();
        private readonly object _lockObjRegisteredExecSteps = new object();
        private readonly object _lockObjCurrentExecStep = new object();
        private readonly ManualResetEvent _queueIsFinished = new ManualResetEvent(false);
        private volatile bool _currentExecStepFinished = true;
        private volatile bool _cancelled;
        private CultureInfo _queueCurrentUiCulture;
        /// <summary>
        /// EXIT_NOTHING_TODO (-2) stays when Start finds an empty queue, so that is the code
        /// OnActionQueueFinished then reports.
        /// </summary>
        private DefaultExitCondition.EExitCode _queueExitCode = DefaultExitCondition.EExitCode.EXIT_NOTHING_TODO;

        private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(ExecAsyncQueue));

        private void InvokeOnFinished(EnumEventArgs evArgs_)
        {
            OnActionFinishedHandler handler = OnFinished;
            if (handler != null)
            {
                handler(this, evArgs_);
            }
        }

        private void InvokeOnActionQueueFinished(EnumEventArgs evArgs_)
        {
            OnActionQueueFinishedHandler handler = OnActionQueueFinished;
            if (handler != null)
            {
                handler(this, evArgs_);
            }
        }

        public void InvokeOnError(ErrorEventArgs evArgs_)
        {
            OnErrorHandler handler = OnError;
            if (handler != null)
            {
                handler(this, evArgs_);
            }
        }

        private void ExecRunWorkerCompletedEvent(object sender_, RunWorkerCompletedEventArgs evArgs_)
        {
            var exec = sender_ as ExecAsync;
            // A worker exception counts as a cancel here, so either one stops the queue instead of
            // starting the next step.
            _cancelled = evArgs_.Cancelled || evArgs_.Error != null;
            _currentExecStepFinished = true;

            VoidFunctionCultureParam pfkt = null;
            // A completion from any step other than the current one also takes the else branch and
            // ends the queue.
            if ((!_cancelled) && (exec != null) && (exec == CurrentExecStep))
            {
                pfkt = StartNextAction;

                _queueExitCode = exec.ExitCode;
                // Example: a step ending with EXIT_USER2 (5) sets the queue code to 5, raises
                // OnFinished with EXIT_NOT_OK and finishes the queue. Only EXIT_OK_FORWARDED is
                // passed to OnFinished unchanged. A step ending with EXIT_OK raises no OnFinished,
                // and the next step starts.
                if (exec.ExitCode != DefaultExitCondition.EExitCode.EXIT_OK)
                {
                    pfkt = FinishQueue;

                    EnumEventArgs enumArgs;
                    if (exec.ExitCode == DefaultExitCondition.EExitCode.EXIT_OK_FORWARDED)
                    {
                        enumArgs = new EnumEventArgs(exec.ExitCode);
                    }
                    else
                    {
                        enumArgs = new EnumEventArgs(DefaultExitCondition.EExitCode.EXIT_NOT_OK);
                    }
                    InvokeOnFinished(enumArgs);
                }

            }
            else
            {
                // A cancel gives EXIT_ON_BREAK. An error then overrides it with EXIT_NOT_OK and is
                // also raised through OnError as a warning.
                if (evArgs_.Cancelled)
                {
                    _queueExitCode = DefaultExitCondition.EExitCode.EXIT_ON_BREAK;
                }
                if (evArgs_.Error != null)
                {
                    _queueExitCode = DefaultExitCondition.EExitCode.EXIT_NOT_OK;

                    var errInfo = new ErrorEventArgs(evArgs_.Error, ErrorEventArgs.ESeverity.Warning);
                    InvokeOnError(errInfo);
                }
                var enumArgs1 = new EnumEventArgs(_queueExitCode);
                InvokeOnFinished(enumArgs1);
                pfkt = FinishQueue;
            }

            Thread.Sleep(0);

            // Delegate BeginInvoke runs the chosen method on a thread-pool thread, so the next
            // step starts outside the completing worker's callback. The captured culture is passed
            // along because that thread has its own.
            pfkt.BeginInvoke(_queueCurrentUiCulture, null, null);

            Thread.Sleep(0);
        }

        private ExecAsync CurrentExecStep
        {
            get
            {
                ExecAsync stage;
                lock (_lockObjCurrentExecStep)
                {
                    stage = _currentExecStep;
                }
                return stage;
            }
            set
            {
                lock (_lockObjCurrentExecStep)
                {
                    _currentExecStep = value;
                }
            }
        }

        public void UpdateActionNotification(IActionNotification notification_)
        {
            // Does nothing while a step is running. Otherwise only steps still waiting in the
            // queue get the new notification, and a step that refuses it is logged and skipped.
            if (!CurrentExecStepFinished)
            {
                return;
            }

            List<ExecAsync> execList;

            lock (_lockObjRegisteredExecSteps)
            {
                execList = _execQueue.ToList();
            }

            foreach (var t in execList)
            {
                try
                {
                    t.UpdateActionNotification(notification_);
                }
                catch (Exception e)
                {
                    _log.Warn("Fehler beim Publizieren von Ausführungsschrittinformationen!", e);
                }
            }
        }

        public virtual void Start()
        {
            // Each start reads AppGlobalization.AppCulture anew and resets the exit code and the
            // finish event, so a refilled queue can run again after it has finished.
            _currentExecStepFinished = true;
            var currentCulture = AppGlobalization.AppCulture;
            _queueCurrentUiCulture = currentCulture;
            _queueIsFinished.Reset();
            _queueExitCode = DefaultExitCondition.EExitCode.EXIT_NOTHING_TODO;

            StartNextAction(_queueCurrentUiCulture);
        }

        /// <summary>
        /// Close and CancelAsync act only on the running step; steps still queued stay in the
        /// queue.
        /// </summary>
        public void Close()
        {
            if (CurrentExecStep != null)
            {
                CurrentExecStep.Close();
            }
        }

        public void CancelAsync()
        {
            if (CurrentExecStep != null)
            {
                CurrentExecStep.CancelAsync();
            }
        }

        /// <summary>
        /// Polls every 50 ms while steps remain queued, leaving early once a step was cancelled or
        /// failed, then waits for the last step and for the finish event. Each wait is bounded by
        /// timeoutMs_ on its own, so the total may exceed it; 0 waits without limit.
        /// </summary>
        public void WaitFinishing(int timeoutMs_ = 0)
        {
            int queueCount;
            lock (_lockObjRegisteredExecSteps)
            {
                queueCount = _execQueue.Count;
            }

            while (queueCount > 0)
            {
                Thread.Sleep(50);
                if (_cancelled)
                {
                    break;
                }

                if (CurrentExecStep != null)
                {
                    CurrentExecStep.WaitFinishing(timeoutMs_);
                }
                lock (_lockObjRegisteredExecSteps)
                {
                    queueCount = _execQueue.Count;
                }
            }

            ExecAsync stage;
            lock (_lockObjRegisteredExecSteps)
            {
                stage = CurrentExecStep;
            }

            if (stage != null)
            {
                stage.WaitFinishing(timeoutMs_);
            }

            if (timeoutMs_ > 0)
            {
                _queueIsFinished.WaitOne(timeoutMs_, false);
            }
            else
            {
                _queueIsFinished.WaitOne();
            }
        }

        /// <summary>
        /// Returns false, matching the bool result of the VoidFunctionCultureParam delegate.
        /// </summary>
        protected bool FinishQueue(CultureInfo currentCulture_)
        {
            var queueExitCondition = new EnumEventArgs(_queueExitCode);
            InvokeOnActionQueueFinished(queueExitCondition);

            _queueIsFinished.Set();
            return false;
        }

        protected bool StartNextAction(CultureInfo currentUiCulture_)
        {
            bool startAction = false;
            bool canExecuteNext = true;
            
            Thread.Sleep(0);
            if (currentUiCulture_ != null)
            {
                // This runs on a thread-pool thread when called through BeginInvoke, so the
                // queue's UI culture is set again here.
                Thread.CurrentThread.CurrentUICulture = currentUiCulture_;
            }

            // CurrentExecStep still holds the step that just completed, so its CanExecuteNext
            // decides whether the queue goes on; when it is false, the queue ends with
            // EXIT_ON_BREAK.
            if (CurrentExecStep != null)
            {
                canExecuteNext = CurrentExecStep.CanExecuteNext;
            }

            int count;
            lock (_lockObjRegisteredExecSteps)
            {
                CurrentExecStep = null;
                count = _execQueue.Count;
            }

            if (canExecuteNext && (count > 0))
            {
                lock (_lockObjRegisteredExecSteps)
                {
                    // Count is read again under the lock, since the queue may have changed after
                    // the first read.
                    count = _execQueue.Count;
                    if (count > 0)
                    {
                        CurrentExecStep = _execQueue.Dequeue();
                    }
                }
            }

            if (!canExecuteNext || (count <= 0))
            {
                if (!canExecuteNext)
                {
                    _queueExitCode = DefaultExitCondition.EExitCode.EXIT_ON_BREAK;
                }

                FinishQueue(currentUiCulture_);
            }

            // A step whose CanExecute is false is skipped, and the next step is started in its
            // place.
            if ((CurrentExecStep != null) && (CurrentExecStep.CanExecute))
            {
                _currentExecStepFinished = false;

                CurrentExecStep.Start();
                startAction = true;
            }
            else if (CurrentExecStep != null)
            {
                CurrentExecStep = null;
                // The recursive call sees CurrentExecStep as null, so canExecuteNext is true and
                // the next queued step is tried. A queue holding only non-runnable steps ends in
                // FinishQueue.
                startAction = StartNextAction(currentUiCulture_);
            }

            return startAction;
        }

        /// <summary>
        /// Signature shared by StartNextAction and FinishQueue, so that ExecRunWorkerCompletedEvent
        /// can start either of them asynchronously.
        /// </summary>
        private delegate bool VoidFunctionCultureParam(CultureInfo currentUiCulture_);
    }
}
