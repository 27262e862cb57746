/*
 * Runs a command through a fixed series of states. It raises Executing before the work, calls the
 * subclass's RunCommand, raises Executed after it, then runs any follow-up command. Execute starts
 * only from Idle, and each stage runs only if the one before left the state it set. A Cancel flag
 * on the CancelEventArgs gives Cancelled, and an exception gives Aborted with the exception kept
 * for LastError. In async mode Execute stops in ExecutingAsync, and the caller must later call
 * FinishedAsyncExec to run the finishing stages. Every state change goes through Status and is
 * reported through StateChanged.
 */
using System;
using System.ComponentModel;

using Taldetec.Api.Logging;
using Taldetec.Presentation.Commands.Interfaces;


namespace Taldetec.Presentation.Commands
{   using Exception = System.Exception;

    public abstract class Command
                    : ICommand
    {   //--- private fields
        private readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(Command));
        /// <summary>
        /// None is only seen before InitInstance sets Idle in the constructor.
        /// </summary>
        private ECommandState _status = ECommandState.None;
        /// <summary>
        /// Holds the exception from the last aborted stage; nothing in this class clears it, so it
        /// stays after a later successful run.
        /// </summary>
        private Exception _lastError;

        //--- events
        #region private events
        private EventHandler<CancelEventArgs> _beforeExecute;
        private EventHandler<CancelEventArgs> _afterExecute;
        private EventHandler<StateChangedEventArgs> _stateChanged;
        #endregion private events

        //--- constructor
        protected Command()
        {   InitInstance();
        }

        /// <summary>
        /// With runAsync_ true, Execute stops after RunCommand in ExecutingAsync and leaves the
        /// finishing stages to FinishedAsyncExec.
        /// </summary>
        protected Command(bool runAsync_)
        {   _runAsync = runAsync_;
            InitInstance();
        }

        private void InitInstance()
        {   // Set the initial status of the command.
            // Writes the field directly, so no StateChanged is raised for the starting Idle.
            _status = ECommandState.Idle;
        }

        //--- Command execute
        /// <summary>
        /// Starting the command and walk thru all stages of the command.
        /// </summary>
        void ICommandExecutor.Execute()
        {   var evArgs = new CancelEventArgs();

            // A command not in Idle ignores the call. This covers one still running, one waiting
            // for FinishedAsyncExec, and one set as its own follow-up, which is still in Finishing
            // then.
            if (Status != ECommandState.Idle)
                return;

            // The same evArgs goes through every stage, so a cancel or an exception in one stage
            // makes all later state checks fail and skips those stages.
            CommandPreparing(evArgs);

            if (Status == ECommandState.Preparing)
            {   if (_runAsync)
                    CommandExecutingAsync(evArgs);
                else
                    CommandExecuting(evArgs);
            }

            // In async mode the state here is ExecutingAsync, so this check fails and finishing
            // waits for FinishedAsyncExec.
            if (Status == ECommandState.Executing)
                CommandFinishing(evArgs);

            if (Status == ECommandState.Finishing)
                CommandShutDown();

            // Example: a synchronous run with no cancel goes Idle, Preparing, Executing,
            // Finishing, Sleeping, Idle and raises StateChanged five times.
            if (Status == ECommandState.Sleeping)
                Status = ECommandState.Idle;

            // Subscribers see Cancelled or Aborted first and then Idle, after which the command
            // can run again.
            if (Status == ECommandState.Cancelled ||
                            Status == ECommandState.Aborted)
                Status = ECommandState.Idle;
        }

        /// <summary>
        /// Ends an async run. It acts only while the state is ExecutingAsync, and its fresh
        /// CancelEventArgs starts the Executed handlers with Cancel false; in Idle it does nothing.
        /// </summary>
        public void FinishedAsyncExec()
        {   var evArgs = new CancelEventArgs();

            if (Status == ECommandState.ExecutingAsync)
                CommandFinishing(evArgs);

            if (Status == ECommandState.Finishing)
                CommandShutDown();

            if (Status == ECommandState.Sleeping)
                Status = ECommandState.Idle;

            if (Status == ECommandState.Cancelled ||
                            Status == ECommandState.Aborted)
                Status = ECommandState.Idle;
        }

        private void CommandPreparing(CancelEventArgs evArgs_)
        {   try
            {   Status = ECommandState.Preparing;

                // A subscriber to Executing can stop the run before RunCommand by setting Cancel.
                InvokeExecuting(evArgs_);
                if (evArgs_.Cancel)
                    Status = ECommandState.Cancelled;
            }
            catch (Exception e)
            {   _log.Error(e);
                Status = ECommandState.Aborted;
                _lastError = e;
            }
        }

        private void CommandExecuting(CancelEventArgs evArgs_)
        {   try
            {   Status = ECommandState.Executing;

                // RunCommand may set Cancel to stop the run before Executed is raised.
                RunCommand(evArgs_);

                if (evArgs_.Cancel)
                    Status = ECommandState.Cancelled;
            }
            catch (Exception e)
            {   _log.Error(e);
                Status = ECommandState.Aborted;
                _lastError = e;
            }
        }

        /// <summary>
        /// Like CommandExecuting, but it leaves the state at ExecutingAsync, which is what makes
        /// Execute skip the finishing stages.
        /// </summary>
        private void CommandExecutingAsync(CancelEventArgs evArgs_)
        {   try
            {   Status = ECommandState.ExecutingAsync;

                RunCommand(evArgs_);

                if (evArgs_.Cancel)
                    Status = ECommandState.Cancelled;
            }
            catch (Exception e)
            {   _log.Error(e);
                Status = ECommandState.Aborted;
                _lastError = e;
            }
        }

        private void CommandFinishing(CancelEventArgs evArgs_)
        {   try
            {   Status = ECommandState.Finishing;

                InvokeExecuted(evArgs_);
                // If an Executed subscriber sets Cancel, the follow-up is skipped and the command
                // ends Cancelled, then Idle.
                if (evArgs_.Cancel)
                    Status = ECommandState.Cancelled;
            }
            catch (Exception e)
            {   _log.Error(e);
                Status = ECommandState.Aborted;
                _lastError = e;
            }
        }

        /// <summary>
        /// The follow-up runs while this command is still in Finishing, and an exception that
        /// escapes the follow-up's Execute aborts this command too.
        /// </summary>
        private void CommandShutDown()
        {   try
            {   if (((ICommandExecutor)this).FollowUp != null)
                    ((ICommandExecutor)this).FollowUp.Execute();

                Status = ECommandState.Sleeping;
            }
            catch (Exception e)
            {   _log.Error(e);
                Status = ECommandState.Aborted;
                _lastError = e;
            }
        }

        /// <summary>
        /// Forces Idle from any state and raises StateChanged for Sleeping and then for Idle. After
        /// a reset during ExecutingAsync, FinishedAsyncExec no longer finds that state and does
        /// nothing.
        /// </summary>
        void ICommand.Reset()
        {   Status = ECommandState.Sleeping;
            Status = ECommandState.Idle;
        }

        //--- virtual functions
        protected abstract void RunCommand(CancelEventArgs evArgs_);

        //--- Events Handling 
        #region Events Handling

        /// <summary>
        /// Notify a subscribed client, the command will be started.
        /// </summary>
        private void InvokeExecuting(CancelEventArgs evArgs_)
        {   var handler = _beforeExecute;

            // Copying the delegate to a local first means an unsubscribe on another thread cannot
            // null it between the check and the call.
            if (handler != null)
                handler(this, evArgs_);
        }

        /// <summary>
        /// Notify a subscribed client, the command has finished its job.
        /// </summary>
        private void InvokeExecuted(CancelEventArgs evArgs_)
        {   var handler = _afterExecute;

            if (handler != null)
                handler(this, evArgs_);
        }
        #endregion

        //--- properties

        #region Interface getters and setters

        event EventHandler<CancelEventArgs> ICommandEvents.Executing
        {   add { _beforeExecute += value; }
            remove
            {   if (_beforeExecute != null)
                    _beforeExecute -= value;
            }
        }

        event EventHandler<CancelEventArgs> ICommandEvents.Executed
        {   add { _afterExecute += value; }
            remove
            {   if (_afterExecute != null)
                    _afterExecute -= value;
            }
        }

        event EventHandler<StateChangedEventArgs> ICommandEvents.StateChanged
        {   add { _stateChanged += value; }
            remove
            {   if (_stateChanged != null)
                    _stateChanged -= value;
            }
        }

        /// <summary>
        /// Another command, run by CommandShutDown at the end of a run that was neither cancelled
        /// nor aborted.
        /// </summary>
        ICommand ICommandExecutor.FollowUp { get; set; }

        Exception ICommandExecutor.LastError { get { return _lastError; } }

        private ECommandState Status
        {   get { return _status; }
            set
            {   _status = value;
                // Raised on every assignment, even when the new value equals the old one.
                DoStateChanged();
            }
        }

        private readonly bool _runAsync;


        #endregion
        #region  Notification for state change

        /// <summary>
        /// Notify subscribers if the comand has changed its state.
        /// </summary>
        private void DoStateChanged()
        {   var handler = _stateChanged;

            if (handler != null)
                handler(this, new StateChangedEventArgs(Status));
        }
        #endregion
    }

    public enum ECommandState
    {   None = -1,
        Idle = 0,
        Preparing,
        Executing,
        ExecutingAsync,
        Finishing,
        Sleeping,
        Cancelled,
        Aborted,

        // names the common commands use for the stages of a run
        RUNNING = Preparing,
        FINISHED = Sleeping,
        CANCELED = Cancelled,
        FAILED = Aborted,
    }
}
