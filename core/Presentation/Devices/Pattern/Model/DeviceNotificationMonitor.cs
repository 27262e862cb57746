/*
 * Receives action notifications from a device session (Started, Finished, DataReady and Error),
 * marshals each onto the synchronization context captured at construction, and turns them into
 * typed data and interaction events. Every handled notification is also sent to EventManager as a
 * DataVisualizerEventArgs. The current command, set through SetCommand, gates everything:
 * notifications that arrive while it is null are only logged. Command-level progress (action id
 * AutoComplete) and sequence-level progress (any other id) are tracked with shared flags. This way
 * CommandFinished is raised only once the sequence has finished, whichever Finished notification
 * arrives first.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Taldetec.Api.Common;
using Taldetec.Api.Common.Events;
using Taldetec.Api.Core;
using Taldetec.Api.Data;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Device.BusinessObjects;
using Taldetec.Api.Logging;
using Taldetec.Api.Threading;
using Taldetec.Presentation.Common;
using Taldetec.Presentation.Devices.Commands.Base;
using Taldetec.Presentation.Devices.Pattern.View;

namespace Taldetec.Presentation.Devices.Pattern.Model
{
    internal class DeviceNotificationMonitor : IDeviceNotificationMonitor, IDeviceDataEvents, IDeviceInteractionEvents, IDisposable, IActionNotification
    {
        private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(DeviceNotificationMonitor));
        /// <summary>
        /// Volatile because the public notification methods read it on the notifying thread before
        /// marshalling. It is always written through CurrentCommand, so replacing it releases the
        /// old command.
        /// </summary>
        private volatile IDeviceCommand _currentCmd = null;
        /// <summary>
        /// Set by a non-AutoComplete Finished, and cleared by SetCommand and by every Started.
        /// While set, an AutoComplete Finished raises CommandFinished at once.
        /// </summary>
        private bool _isSequenceFinished = false;
        /// <summary>
        /// Set when the AutoComplete Finished arrives before the sequence has finished. The next
        /// sequence Finished then raises the owed CommandFinished.
        /// </summary>
        private bool _mustFinishExec = false;
        /// <summary>
        /// Outcome of the last finished sequence, reported in CommandFinished. It is reset to None
        /// on each AutoComplete start, but not by SetCommand.
        /// </summary>
        private volatile BaseInteractionExit _lastExit = BaseInteractionExit.None;

        #region IDeviceDataEvents Members

        public event EventHandler<IdentifyDataEventArgs> IdentifyDataReceived;
        public event EventHandler<DeviceDataEventArgs> DeviceDataReceived;
        public event EventHandler<ConfigDataEventArgs> ConfigDataReceived;
        public event EventHandler<RawDataEventArgs> RawDataReceived;

        #endregion

        #region IDeviceInteractionEvents Members

        public event EventHandler<CommandStartedEventArgs> CommandStarted;
        public event EventHandler<CommandFinishedEventArgs> CommandFinished;
        public event EventHandler<SequenceStartedEventArgs> SequenceStarted;
        public event EventHandler<SequenceFinishedEventArgs> SequenceFinished;
        public event EventHandler<DataReceivedEventArgs> DataReceived;
        public event EventHandler<ErrorReceivedEventArgs> ErrorReceived;

        #endregion

        /// <summary>
        /// Create this on the thread whose context should run the handlers. With no current
        /// context, a plain SynchronizationContext is used, whose Send runs the callback directly
        /// on the notifying thread.
        /// </summary>
        internal DeviceNotificationMonitor()
        {
            InitInstance();
        }

        private void InitInstance()
        {
            CreateSynchronizationContext();
        }

        private void CreateSynchronizationContext()
        {
            SyncContext = System.Threading.SynchronizationContext.Current ?? new System.Threading.SynchronizationContext();
            CurrentCommand = null;
        }

        #region IDisposable Members

        /// <summary>
        /// Calls made through the IDisposable interface reach this explicit implementation, which
        /// clears only the context and leaves the current command in place. The public Dispose
        /// below also releases the command. The notification methods must not be called after
        /// either, since they use SyncContext.
        /// </summary>
        void IDisposable.Dispose()
        {
            SyncContext = null;
        }

        #endregion

        #region Invoke the registered events

        /// <summary>
        /// Each Invoke method copies the event to a local first, so a handler removed between the
        /// null check and the call cannot leave a null delegate.
        /// </summary>
        private void InvokeIdentifyDataReceived(IdentifyDataEventArgs evArgs_)
        {
            var ev = IdentifyDataReceived;

            if (ev != null)
            {
                ev(this, evArgs_);
            }
        }


        private void InvokeDeviceDataReceived(DeviceDataEventArgs evArgs_)
        {
            var ev = DeviceDataReceived;

            if (ev != null)
            {
                ev(this, evArgs_);
            }
        }


        private void InvokeConfigDataReceived(ConfigDataEventArgs evArgs_)
        {
            var ev = ConfigDataReceived;

            if (ev != null)
            {
                ev(this, evArgs_);
            }
        }


        private void InvokeRawDataReceived(RawDataEventArgs evArgs_)
        {
            var ev = RawDataReceived;

            if (ev != null)
                ev(this, evArgs_);
        }


        private void InvokeCommandStarted(CommandStartedEventArgs evArgs_)
        {
            var ev = CommandStarted;

            if (ev != null)
            {
                // Yields the rest of the time slice to other ready threads before the handlers
                // run. The interaction events do this; the data events above do not.
                Thread.Sleep(0);
                ev(this, evArgs_);
            }
        }


        private void InvokeCommandFinished(CommandFinishedEventArgs evArgs_)
        {
            var ev = CommandFinished;

            if (ev != null)
            {
                Thread.Sleep(0);
                ev(this, evArgs_);
            }
        }


        private void InvokeSequenceStarted(SequenceStartedEventArgs evArgs_)
        {
            var ev = SequenceStarted;

            if (ev != null)
            {
                Thread.Sleep(0);
                ev(this, evArgs_);
            }
        }


        private void InvokeSequenceFinished(SequenceFinishedEventArgs evArgs_)
        {
            var ev = SequenceFinished;

            if (ev != null)
            {
                Thread.Sleep(0);
                ev(this, evArgs_);
            }
        }


        private void InvokeDataReceived(DataReceivedEventArgs evArgs_)
        {
            var ev = DataReceived;

            if (ev != null)
            {
                Thread.Sleep(0);
                ev(this, evArgs_);
            }
        }


        private void InvokeCommandError(ErrorReceivedEventArgs evArgs_)
        {
            var ev = ErrorReceived;

            if (ev != null)
            {
                Thread.Sleep(0);
                ev(this, evArgs_);
            }
        }

        #endregion

        #region IDeviceNotificationMonitor Members

        /// <summary>
        /// Replacing the command releases the previous one through FinishedAsyncExec and clears
        /// both finish flags. _lastExit keeps its value until the next AutoComplete start.
        /// </summary>
        void IDeviceNotificationMonitor.SetCommand(IDeviceCommand cmd_)
        {
            CurrentCommand = cmd_;
            _isSequenceFinished = false;
            _mustFinishExec = false;
        }

        #endregion

        #region IActionNotification Members

        /// <summary>
        /// The command is captured on the notifying thread, then Send blocks until the delegate has
        /// run on the captured context. Events therefore carry the command that was current when
        /// the notification arrived.
        /// </summary>
        public void Started(object sender_, ActionEventArgs evArgs_)
        {
            var cmd = CurrentCommand;
            SyncContext.Send((ac) =>
            {
                this.StartedDelegate(evArgs_, cmd);
            }, null);
        }


        private void StartedDelegate(ActionEventArgs evArgs_, IDeviceCommand curCmd_)
        {
            if (curCmd_ != null)
            {
                // Sent to EventManager before the typed events, with a Success exit code and no
                // extra data.
                var newEvent = new DataVisualizerEventArgs("Started", evArgs_, DefaultExitCondition.EExitCode.Success, 0, string.Empty);
                EventManager.InvokeSendMessage(this, newEvent);

                // A start of either kind means a sequence is running again, so a later
                // AutoComplete Finished must wait for that sequence to end.
                _isSequenceFinished = false;

                // AutoComplete marks the command as a whole: it clears the deferral flag and the
                // last exit, then raises CommandStarted. Any other id starts a sequence inside the
                // command.
                if (evArgs_.ActionId == EAction.AutoComplete)
                {
                    var args = new CommandStartedEventArgs(evArgs_.ActionId, curCmd_);
                    _mustFinishExec = false;
                    _lastExit = BaseInteractionExit.None;
                    this.InvokeCommandStarted(args);
                }
                else
                {
                    var args = new SequenceStartedEventArgs(evArgs_.ActionId, curCmd_);
                    this.InvokeSequenceStarted(args);
                }
            }
            else
            {
                // Without a command, the notification is logged at debug level and raises no
                // events.
                _log.DebugFormat("DevNotificationMonitor.{0}: kein Befehl gesetzt!", "Started");
            }
        }


        /// <summary>
        /// Same capture-then-Send pattern as Started.
        /// </summary>
        public void Finished(object sender_, ExecCompletedEventArgs evArgs_)
        {
            var cmd = CurrentCommand;
            SyncContext.Send((ac) =>
            {
                this.FinishedDelegate(evArgs_, cmd);
            }, null);
        }


        private void FinishedDelegate(ExecCompletedEventArgs evArgs_, IDeviceCommand curCmd_)

        {
            if (curCmd_ != null)
            {
                var ctrlArgs = new DataVisualizerEventArgs("Finished", evArgs_, evArgs_.ExitCode, 0, string.Empty);
                EventManager.InvokeSendMessage(this, ctrlArgs);

                // Command-level finish. If the sequence already finished, its exit is reported at
                // once and the command is released; otherwise the command finish is deferred.
                if (evArgs_.ActionId == EAction.AutoComplete)
                {
                    if (_isSequenceFinished)
                    {
                        var args = new CommandFinishedEventArgs(evArgs_.ActionId, curCmd_, _lastExit);
                        this.InvokeCommandFinished(args);
                        CurrentCommand = null;
                    }
                    else
                    {
                        _mustFinishExec = true;
                    }
                }
                else
                {
                    // Maps the session exit code onto three outcomes: Failed and Aborted give
                    // Failed, Error and Cancelled give Error, and every other code gives Success.
                    _isSequenceFinished = true;
                    switch (evArgs_.ExitCode)
                    {
                        case DefaultExitCondition.EExitCode.Failed:
                        case DefaultExitCondition.EExitCode.Aborted:
                            _lastExit = BaseInteractionExit.Failed;
                            break;
                        case DefaultExitCondition.EExitCode.Error:
                        case DefaultExitCondition.EExitCode.Cancelled:
                            _lastExit = BaseInteractionExit.Error;
                            break;

                        default:
                            _lastExit = BaseInteractionExit.Success;
                            break;
                    }

                    var args = new SequenceFinishedEventArgs(evArgs_.ActionId, curCmd_, _lastExit);
                    this.InvokeSequenceFinished(args);

                    // Example: the AutoComplete Finished arrives first and sets _mustFinishExec.
                    // The sequence then finishes with Aborted, so _lastExit becomes Failed and
                    // SequenceFinished fires. This branch then raises CommandFinished with Failed
                    // and the AutoComplete id, and releases the command.
                    if (_mustFinishExec)
                    {
                        // Pumps pending Windows Forms messages on this thread before
                        // CommandFinished is raised, so their handlers run here, re-entrantly.
                        Application.DoEvents();
                        var args_1 = new CommandFinishedEventArgs(EAction.AutoComplete, curCmd_, _lastExit);
                        this.InvokeCommandFinished(args_1);
                        CurrentCommand = null;
                    }
                }
            }
            else
            {
                _log.DebugFormat("DevNotificationMonitor.{0}: kein Befehl gesetzt!", "Finished");
            }
        }


        /// <summary>
        /// Same capture-then-Send pattern as Started.
        /// </summary>
        public void DataReady(object sender_, DataReadyEventArgs evArgs_)
        {
            var cmd = CurrentCommand;
            SyncContext.Send((ac) =>
            {
                this.DataReadyDelegate(evArgs_, cmd);
            }, null);
        }


        private void DataReadyDelegate(DataReadyEventArgs evArgs_, IDeviceCommand curCmd_)
        {
            if (curCmd_ != null)
            {
                string changeData = string.Empty;

                // Data id 1 must carry a byte array, or the cast throws. It is rendered with
                // DataLength into a hex string, both for the visualizer event and for the raw data
                // below.
                if (evArgs_.DataId == 1)
                {
                    byte[] b = (byte[])evArgs_.Data;
                    changeData = Convertor.BytesToHexString(b, evArgs_.DataLength, true);
                }

                var newEvent = new DataVisualizerEventArgs("DataReady", evArgs_, DefaultExitCondition.EExitCode.DataReady, evArgs_.DataId, changeData);
                EventManager.InvokeSendMessage(this, newEvent);

                // DataReceived fires for every data id, including ids the switch ignores, before
                // any typed data event.
                var args = new DataReceivedEventArgs(evArgs_.ActionId, curCmd_, evArgs_.DataId);
                this.InvokeDataReceived(args);

                // Ids 2 and 3, and any id not listed, raise no typed event. Id 1 becomes a RawData
                // holding the hex string. The DeviceData, FromDeviceConfigData and 10 cases pass
                // Data on unchanged, and their event args expose it only if it is a
                // DeviceDataItemsSet.
                switch (evArgs_.DataId)
                {
                    case 2:
                        break;

                    case 3:
                        break;

                    case 1:
                        byte[] b = (byte[])evArgs_.Data;
                        var prawdata = new RawData(0, DateTime.Now, Convertor.BytesToHexString(b, evArgs_.DataLength, true), 1);
                        var devrawdatael = new RawDataEventArgs(prawdata);
                        this.InvokeRawDataReceived(devrawdatael);
                        break;

                    case DefaultDataReadyType.DeviceData:
                        var devdatael = new DeviceDataEventArgs(evArgs_.Data);
                        this.InvokeDeviceDataReceived(devdatael);
                        break;

                    case DefaultDataReadyType.FromDeviceConfigData:
                        var devconfigdatael = new ConfigDataEventArgs(evArgs_.Data);
                        this.InvokeConfigDataReceived(devconfigdatael);
                        break;

                    case 10:
                        var identifydatael = new IdentifyDataEventArgs(evArgs_.Data);
                        this.InvokeIdentifyDataReceived(identifydatael);
                        break;
                }
            }
            else
            {
                _log.DebugFormat("DevNotificationMonitor.{0}: kein Befehl gesetzt!", "DataReady");
            }
        }


        /// <summary>
        /// Same capture-then-Send pattern as Started.
        /// </summary>
        public void Error(object sender_, ErrorEventArgs evArgs_)
        {
            var cmd = CurrentCommand;
            SyncContext.Send((ac) =>
            {
                this.ErrorDelegate(evArgs_, cmd);
            }, null);
        }


        private void ErrorDelegate(ErrorEventArgs evArgs_, IDeviceCommand curCmd_)
        {
            if (curCmd_ != null)
            {
                string argument = string.Empty;

                // The argument is the enum data's text, unless that text with spaces removed reads
                // ExceptionWasThrown in any letter case. In that case the exception's message with
                // spaces removed is used, or UnknownArgument if there is no exception. Example:
                // enum text Exception Was Thrown with message Port not open gives Portnotopen.
                if (evArgs_.EnumData != null)
                {
                    argument = evArgs_.EnumData.ToString();
                    string argcheck = argument.Replace(" ", string.Empty);

                    if (argcheck.Equals("ExceptionWasThrown", StringComparison.OrdinalIgnoreCase))
                    {
                        argument = string.Empty;
                    }
                }

                if (string.IsNullOrEmpty(argument))
                {
                    if (evArgs_.ExceptionReason != null)
                    {
                        argument = evArgs_.ExceptionReason.Message;
                        argument = argument.Replace(" ", string.Empty);
                    }
                    else
                    {
                        argument = "UnknownArgument";
                    }
                }

                // The visualizer event carries the argument as its text. The typed event is raised
                // with EAction.Unknown, not an action id from the notification.
                var newEvent = new DataVisualizerEventArgs("Error", string.Empty, DefaultExitCondition.EExitCode.Error, 0, argument);
                EventManager.InvokeSendMessage(this, newEvent);

                var args = new ErrorReceivedEventArgs(EAction.Unknown, curCmd_, argument, evArgs_.ErrorLevel);
                this.InvokeCommandError(args);
            }
            else
            {
                _log.DebugFormat("DevNotificationMonitor.{0}: kein Befehl gesetzt!", "Error");
            }
        }


        #endregion

        /// <summary>
        /// Diagnostic snapshot of the finish state and of the current command's type name, which is
        /// empty when no command is set.
        /// </summary>
        public override string ToString()
        {
            var cmd = CurrentCommand;
            string name = string.Empty;

            if (cmd != null)
            {
                name = cmd.GetType().Name;
            }

            string res = string.Format("lastexit={0}, mustfin={1}, seqfin={2}, cmd={3}", _lastExit, _mustFinishExec, _isSequenceFinished, name);
            return res;
        }


        /// <summary>
        /// Null after either Dispose; all four notification methods use it.
        /// </summary>
        private SynchronizationContext SyncContext { get; set; }

        /// <summary>
        /// Any assignment first calls FinishedAsyncExec on the command being replaced, even when
        /// the new value is null or the same command. Every command stored here must therefore
        /// implement ICommandExecutor, or the cast throws.
        /// </summary>
        private IDeviceCommand CurrentCommand
        {
            get { return _currentCmd; }
            set
            {
                if (_currentCmd != null)
                {
                    ((Taldetec.Presentation.Commands.Interfaces.ICommandExecutor)_currentCmd).FinishedAsyncExec();
                }

                _currentCmd = value;
            }
        }


        #region IDisposable Members

        /// <summary>
        /// Also releases the current command; a second call finds no command left to release.
        /// </summary>
        public void Dispose()
        {
            SyncContext = null;
            CurrentCommand = null;
        }

        #endregion
    }
}
