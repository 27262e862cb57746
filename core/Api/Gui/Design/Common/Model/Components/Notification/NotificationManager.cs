/*
 * Relays device session callbacks (start, finish, data ready, error) to the synchronization
 * context captured at setup and raises them again as typed events about the current command. Each
 * public callback first picks the current command, or the last non-null one if none is set. It
 * then hands the work synchronously to that context. The finish logic pairs two completions that
 * can arrive in either order: one for the executing action and one for the surrounding sequence.
 * The flags _isSequenceFinished and _mustFinishExec, together with _lastExit, make CommandFinished
 * follow SequenceFinished and carry its exit. Each callback also posts a DataVisualizerEventArgs
 * message through EventManager before raising its own events.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Taldetec.Api.Data;
using Taldetec.Api.Device.BusinessObjects;
using Taldetec.Api.Gui.Design.Base.Model.Controls.Commands;
using Taldetec.Api.Gui.Design.Common.Model.Components.Notification.Interfaces;
using Taldetec.Api.Gui.Design.Common.Model.Data.Device_Data_EventArgs;
using Taldetec.Api.Gui.Design.Common.Model.Data.Device_Interaction_EventArgs;
using Taldetec.Api.Gui.Design.Common.Model.Properties;
using Taldetec.Api.Logging;
using Taldetec.Api.Threading;
using Taldetec.Api.Core;
using ErrorEventArgs=Taldetec.Api.Core.ErrorEventArgs;
using Taldetec.Api.Common.Events;

namespace Taldetec.Api.Gui.Design.Common.Model.Components.Notification
{
    /// <summary>
    /// One instance serves as every event-source interface listed here, so a caller can hand out
    /// the same object as both action events and data events.
    /// </summary>
    public sealed class NotificationManager: INotificationManager, 
        IPropertyCommunicationEventsSummary,
        IPropertyCommunicationEventCommandStarted,
        IPropertyCommunicationEventCommandFinished,
        IPropertyCommunicationEventSequenceStarted,
        IPropertyCommunicationEventSequenceFinished,
        IPropertyCommunicationEventDataReceived,
        IPropertyCommunicationEventErrorReceived,
        IPropertyDataEventsSummary,
        IPropertyDataEventIdentifyDataReceived,
        IPropertyDataEventDeviceDataReceived,
        IPropertyDataEventConfigDataReceived,
        IPropertyDataEventRawDataReceived,
        IDisposable,
        IActionNotification
    {
        static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(NotificationManager));
        /// <summary>
        /// Set once the sequence-level finish has been handled, so a later executing-level finish
        /// raises CommandFinished at once; cleared by any Started and by every CurrentCommand
        /// assignment.
        /// </summary>
        bool _isSequenceFinished;
        /// <summary>
        /// Set when the executing-level finish arrives before the sequence finish, so
        /// FinishedDelegate raises the deferred CommandFinished right after SequenceFinished.
        /// </summary>
        bool _mustFinishExec;
        volatile CommandBase _currentCmd = null;
        /// <summary>
        /// Last non-null command; it survives CurrentCommand being cleared after a finish, so late
        /// callbacks still have a command to report.
        /// </summary>
        volatile CommandBase _savedCurrentCmd = null;
        /// <summary>
        /// Outcome mapped from the sequence's exit code and reused for the CommandFinished that
        /// follows; reset to None when an executing action starts.
        /// </summary>
        volatile InteractionExit _lastExit = InteractionExit.None;

        // SyncContext: the synchronization context we will use to make sure much of the work brought
        //  in through this class happens on the UI.
        SynchronizationContext SyncContext
        {
            get;
            set;
        }


        public event EventHandler<IdentifyDataReceivedEventArgs> IdentifyDataReceived;
        public event EventHandler<DeviceDataReceivedEventArgs> DeviceDataReceived;
        public event EventHandler<ConfigDataReceivedEventArgs> ConfigDataReceived;
        
        public event EventHandler<RawDataReceivedEventArgs> RawDataReceived;

        public event EventHandler<CommandStartedEventArgs> CommandStarted;
        public event EventHandler<CommandFinishedEventArgs> CommandFinished;

        public event EventHandler<SequenceStartedEventArgs> SequenceStarted;
        public event EventHandler<SequenceFinishedEventArgs> SequenceFinished;

        public event EventHandler<DataReceivedEventArgs> DataReceived;
        public event EventHandler<ErrorReceivedEventArgs> ErrorReceived;


        public CommandBase CurrentCommand
        {
            get { return _currentCmd; }
            // Assigns only on a real change (null to command, command to null, or a command that
            // is not Equals the current one), but resets both finish flags on every call, even for
            // the same command; clearing to null leaves _savedCurrentCmd as it was.
            set
            {
                
                if ((_currentCmd == null && value != null) || (_currentCmd != null && value == null) ||
                    (_currentCmd != null && value != null && !_currentCmd.Equals(value)))
                {
                    _currentCmd = value;

                    if (_currentCmd != null)
                    {
                        _savedCurrentCmd = _currentCmd;
                    }
                }

                _isSequenceFinished = false;
                _mustFinishExec = false;
            }
        }


        public NotificationManager()
        {
            InitInstance();
        }


        private void InitInstance()
        {
        }


        public void PreCreateControls(object sender_, EventArgs evArgs_)
        {
            // Captures the calling thread's context; with none present, a plain
            // SynchronizationContext is used, whose Send runs the delegate on the calling thread.
            // This must run before any callback that finds a command, since those callbacks call
            // SyncContext.Send.
            SyncContext = SynchronizationContext.Current ?? new SynchronizationContext();

            // With both the current and saved command cleared, callbacks that arrive before a
            // command is set are logged and dropped.
            CurrentCommand = null;
            _savedCurrentCmd = null;
        }


        public void PostCreateControls(object sender_, EventArgs evArgs_)
        {
        }


        void InvokeIdentifyDataReceived(IdentifyDataReceivedEventArgs evArgs_)
        {
            // Copying the delegate to a local keeps the null check and the call on the same
            // instance even if a handler unsubscribes in between; every Invoke method below uses
            // the same pattern.
            EventHandler<IdentifyDataReceivedEventArgs> eventHandler = IdentifyDataReceived;

            if (eventHandler != null)
            {
                eventHandler(this, evArgs_);
            }
        }

        void InvokeDeviceDataReceived(DeviceDataReceivedEventArgs evArgs_)
        {
            EventHandler<DeviceDataReceivedEventArgs> eventHandler = DeviceDataReceived;

            if (eventHandler != null)
            {
                eventHandler(this, evArgs_);
            }
        }


        void InvokeConfigDataReceived(ConfigDataReceivedEventArgs evArgs_)
        {
            EventHandler<ConfigDataReceivedEventArgs> eventHandler = ConfigDataReceived;

            if (eventHandler != null)
            {
                eventHandler(this, evArgs_);
            }
        }


        void InvokeRawDataReceived(RawDataReceivedEventArgs evArgs_)
        {
            EventHandler<RawDataReceivedEventArgs> eventHandler = RawDataReceived;

            if (eventHandler != null)
            {
                eventHandler(this, evArgs_);
            }
        }


        void InvokeCommandStarted(CommandStartedEventArgs evArgs_)
        {
            EventHandler<CommandStartedEventArgs> eventHandler = CommandStarted;
            if (eventHandler != null)
            {
                // Yields the rest of the time slice before running handlers; the remaining Invoke
                // methods do the same, unlike the four data-event ones above.
                Thread.Sleep(0);
                eventHandler(this, evArgs_);
            }
        }


        void InvokeCommandFinished(CommandFinishedEventArgs evArgs_)
        {
            EventHandler<CommandFinishedEventArgs> eventHandler = CommandFinished;
            if (eventHandler != null)
            {
                Thread.Sleep(0);
                eventHandler(this, evArgs_);
            }
        }


        void InvokeSequenceStarted(SequenceStartedEventArgs evArgs_)
        {
            EventHandler<SequenceStartedEventArgs> eventHandler = SequenceStarted;
            if (eventHandler != null)
            {
                Thread.Sleep(0);
                eventHandler(this, evArgs_);
            }
        }


        void InvokeSequenceFinished(SequenceFinishedEventArgs evArgs_)
        {
            EventHandler<SequenceFinishedEventArgs> eventHandler = SequenceFinished;
            if (eventHandler != null)
            {
                Thread.Sleep(0);
                eventHandler(this, evArgs_);
            }
        }


        void InvokeDataReceived(DataReceivedEventArgs evArgs_)
        {
            EventHandler<DataReceivedEventArgs> eventHandler = DataReceived;
            if (eventHandler != null)
            {
                Thread.Sleep(0);
                eventHandler(this, evArgs_);
            }
        }


        void InvokeCommandError(ErrorReceivedEventArgs evArgs_)
        {
            EventHandler<ErrorReceivedEventArgs> eventHandler = ErrorReceived;
            if (eventHandler != null)
            {
                Thread.Sleep(0);
                eventHandler(this, evArgs_);
            }
        }


        public void Started(object sender_, ActionEventArgs evArgs_)
        {
            // With neither a current nor a saved command, the callback is logged and dropped
            // without reaching the context.
            var curCmd = CurrentCommand ?? _savedCurrentCmd;
            if (curCmd == null)
            {
                _log.WarnFormat("NM.{0}: kein Befehl gesetzt!", "Started");
                return;
            }

            // Send is synchronous, so the device-side caller blocks until the handlers have run.
            // The command is chosen before marshalling, so the delegate reports the command that
            // was current when the callback arrived.
            SyncContext.Send(
                delegate(object e)
                {
                    StartedDelegate(evArgs_, curCmd);
                },
                null);
        }


        private void StartedDelegate(ActionEventArgs evArgs_, CommandBase curCmd_)
        {
            EventManager.InvokeSendMessage(this, new DataVisualizerEventArgs("Started",evArgs_,DefaultExitCondition.EExitCode.OK, 0, string.Empty));

            // Any start clears the sequence flag, so a flag left from the previous run cannot make
            // the next executing finish raise CommandFinished early.
            _isSequenceFinished = false;

            // Only the executing action resets the deferral flag and the last exit and counts as a
            // command start; every other action id is reported as a sequence start.
            if (evArgs_.ActionId == EAction.Executing)
            {
                var ev = new CommandStartedEventArgs(evArgs_.ActionId, curCmd_);
                _mustFinishExec = false;
                _lastExit = InteractionExit.None;

                InvokeCommandStarted(ev);
            }
            else
            {
                var ev = new SequenceStartedEventArgs(evArgs_.ActionId, curCmd_);
                InvokeSequenceStarted(ev);
            }
        }


        public void Finished(object sender_, ExecCompletedEventArgs evArgs_)
        {
            
            var curCmd = CurrentCommand ?? _savedCurrentCmd;
            if (curCmd == null)
            {
                _log.WarnFormat("NM.{0}: kein Befehl gesetzt!", "Finished");
                return;
            }

            SyncContext.Send(
                delegate(object e)
                {
                    FinishedDelegate(evArgs_, curCmd);
                },
                null);
        }


        private void FinishedDelegate(ExecCompletedEventArgs evArgs_, CommandBase curCmd_)
        {
            EventManager.InvokeSendMessage(this,new DataVisualizerEventArgs("Finished", evArgs_, evArgs_.ExitCode, 0,string.Empty));

            // Executing-level finish: if the sequence already finished, CommandFinished is raised
            // now with the sequence's exit and the command is cleared; otherwise it is deferred
            // through _mustFinishExec. In both cases the sequence handling below is skipped.
            if (evArgs_.ActionId == EAction.Executing)
            {
                if (_isSequenceFinished)
                {
                    var ev = new CommandFinishedEventArgs(evArgs_, curCmd_, _lastExit);
                    InvokeCommandFinished(ev);

                    // Clearing the command also resets both finish flags through the setter, while
                    // _savedCurrentCmd still holds it.
                    CurrentCommand = null;
                }
                else
                {
                    _mustFinishExec = true;
                }

                return;
            }

            // Any action id other than Executing is treated as the sequence finish.
            _isSequenceFinished = true;

            // Maps the device exit code to the interaction outcome. For example, Timeout gives
            // Error, Aborted gives Failed, and any code not listed, OK included, gives Success.
            switch (evArgs_.ExitCode)
            {
                case DefaultExitCondition.EExitCode.Aborted:
                case DefaultExitCondition.EExitCode.Failed:
                    _lastExit = InteractionExit.Failed;
                    break;

                case DefaultExitCondition.EExitCode.ErrorSentFromOperation:
                case DefaultExitCondition.EExitCode.Timeout:
                    _lastExit = InteractionExit.Error;
                    break;

                default:
                    _lastExit = InteractionExit.Success;
                    break;
            }


            var ea = new SequenceFinishedEventArgs(evArgs_.ActionId, curCmd_, _lastExit);
            InvokeSequenceFinished(ea);

            // wenn die SequenceFinished-Nachricht eintrifft, das commandFinished aber noch nicht
            // dann merk dir's, damit das commandFinished später reinkommt.
            if (_mustFinishExec)
            {
                // Processes pending Windows messages before the deferred CommandFinished is
                // raised.
                Application.DoEvents();

                // The same event args object is reused with its action id rewritten to Executing.
                // Example: the executing finish arrives first and sets the flag, then a sequence
                // finish with Timeout raises SequenceFinished with Error and this CommandFinished
                // with Error.
                evArgs_.ActionId = EAction.Executing;
                var ev = new CommandFinishedEventArgs(evArgs_, curCmd_, _lastExit);
                InvokeCommandFinished(ev);

                CurrentCommand = null;
            }
        }


        public void DataReady(object sender_, DataReadyEventArgs evArgs_)
        {
            var curCmd = CurrentCommand ?? _savedCurrentCmd;
            if (curCmd == null)
            {
                _log.WarnFormat("NM.{0}: kein Befehl gesetzt!", "DataReady");
                return;
            }

            SyncContext.Send(
                delegate(object e)
                {
                    DataReadyDelegate(evArgs_, curCmd);
                },
                null);
        }


        private void DataReadyDelegate(DataReadyEventArgs evArgs_, CommandBase curCmd_)
        {
             // For raw data the payload must be a byte array, turned into hex text using
             // DataLength; for every other data id the visualizer message gets an empty string.
             string data = string.Empty;
             if (evArgs_.DataId == DefaultDataReadyType.SendRawData)
             {
                 var dataBytes = (byte[])evArgs_.Data;
                 data = Convertor.BytesToHexString(dataBytes, evArgs_.DataLength, true);
             }

           
            // Every data id is posted with the RawDataReceived exit code and its own DataId.
            EventManager.InvokeSendMessage(this, new DataVisualizerEventArgs("DataReady", evArgs_, DefaultExitCondition.EExitCode.RawDataReceived, evArgs_.DataId, data));
           
            // The generic DataReceived event fires for every data id, before any typed event
            // below.
            var ev = new DataReceivedEventArgs(evArgs_.ActionId, curCmd_, evArgs_.DataId);
            InvokeDataReceived(ev);

            // Routes the payload to one typed event by data id; connection detected, connection
            // undetected and any unlisted id raise no typed event.
            switch (evArgs_.DataId)
            {
            case DefaultDataReadyType.SendRawData:
                var dataBytes = (byte[]) evArgs_.Data;
                // The hex text is built again from the same bytes and wrapped in a RawData stamped
                // with the local time.
                var rawData = new RawData(0, DateTime.Now, Convertor.BytesToHexString(dataBytes, evArgs_.DataLength, true), 1);
                var evRaw = new RawDataReceivedEventArgs(rawData);

                InvokeRawDataReceived(evRaw);
                break;


            case DefaultDataReadyType.DeviceData:
                var evDev = new DeviceDataReceivedEventArgs(evArgs_.Data);

                InvokeDeviceDataReceived(evDev);
                break;

            case DefaultDataReadyType.FromDeviceConfigData:
                var evCfg = new ConfigDataReceivedEventArgs(evArgs_.Data);

                InvokeConfigDataReceived(evCfg);
                break;

            case DefaultDataReadyType.FromDeviceIdentification:
                var evId = new IdentifyDataReceivedEventArgs(evArgs_.Data);

                InvokeIdentifyDataReceived(evId);
                break;

            case DefaultDataReadyType.DeviceConnectionDetected:
                break;
            case DefaultDataReadyType.DeviceConnectionUndetected:
                break;
            }
        }


        public void Error(object sender_, ErrorEventArgs evArgs_)
        {
            var curCmd = CurrentCommand ?? _savedCurrentCmd;
            if (curCmd == null)
            {
                _log.WarnFormat("NotificationManger.{0}: kein Befehl gesetzt!", "Error");
                return;
            }

            SyncContext.Send(
                delegate(object e)
                {
                    ErrorDelegate(evArgs_, curCmd);
                },
                null);
        }
     
        private void ErrorDelegate(ErrorEventArgs evArgs_, CommandBase curCmd_)
        {
            // Picks the error text in this order: the enum data's text unless it is the generic
            // ExceptionWasThrown value, then the exception message with spaces removed, then
            // UnknownArgument. Example: enum text "Exception Was Thrown" squeezes to
            // ExceptionWasThrown and is dropped, and an exception message "Port not open" then
            // becomes "Portnotopen".
            var eventArguments = string.Empty;


            if (evArgs_.EnumData != null)
            {
                // The enum text keeps its spaces; they are removed only for the comparison.
                eventArguments = evArgs_.EnumData.ToString();

                string tmp = eventArguments.Replace(" ", string.Empty);
                if (String.Equals(tmp, "ExceptionWasThrown", StringComparison.OrdinalIgnoreCase))
                {
                    eventArguments = string.Empty;
                }
            }

            if (string.IsNullOrEmpty(eventArguments))
            {
                if (evArgs_.ExceptionReason != null)
                {
                    eventArguments = evArgs_.ExceptionReason.Message;
                    eventArguments = eventArguments.Replace(" ", string.Empty);
                }
                else
                {
                    eventArguments = "UnknownArgument";
                }
            }

            EventManager.InvokeSendMessage(
                this,
                new DataVisualizerEventArgs("Error", string.Empty,
                                            DefaultExitCondition.EExitCode.ErrorSentFromOperation,
                                            0,
                                            eventArguments
                    ));


            // The error is raised with EAction.None and carries the error level from the device.
            var ev = new ErrorReceivedEventArgs(EAction.None, curCmd_, eventArguments, evArgs_.ErrorLevel);
            InvokeCommandError(ev);
        }


        /// <summary>
        /// Diagnostic text of the finish state and the type name of the current or saved command,
        /// e.g. "lastexit=Success, mustfin=False, seqfin=True, cmd=CommandReadDeviceData".
        /// </summary>
        public override string ToString()
        {
            var curCmd = CurrentCommand ?? _savedCurrentCmd;
            string name = string.Empty;
            if (curCmd != null)
            {
                name = curCmd.GetType().Name;
            }

            string text = string.Format("lastexit={0}, mustfin={1}, seqfin={2}, cmd={3}", _lastExit, _mustFinishExec, _isSequenceFinished, name);
            return text;
        }


        public void Dispose()
        {
            // After disposal both commands are null, so later callbacks are logged and dropped
            // before SyncContext is touched.
            SyncContext = null;
            CurrentCommand = null;
            _savedCurrentCmd = null;
        }
    }
}
