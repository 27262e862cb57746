/*
 * Relays four action events (started, data ready, finished, error) from a worker to two audiences.
 * The first is an optional owner notification, which gets each event only when its bit is set in
 * the translate mask. The second is the subscribers of this object's own events, who always get
 * the event after the owner. Notifications can thus be chained, and each link decides which events
 * climb further up. Each relay call first writes a log line: debug level for three of the events,
 * error level for errors. The static ThreadSync helpers let a UI handler post itself to its
 * control's thread before it acts on an event.
 */
using System;
using System.ComponentModel;
using Taldetec.Api.Core;
using Taldetec.Api.Core.CommonHandlers;
using Taldetec.Api.Data;
using Taldetec.Api.Logging;


namespace Taldetec.Api.Threading
{
    public class ActionNotification : IActionNotification
    {
        /// <summary>
        /// Bit flags tested by the relay methods. The named combinations below are aliases, so
        /// writeParam and Setting both equal 11 (1|2|8): they let started, finished and error
        /// through, but not data ready.
        /// </summary>
        [Flags]
        public enum ETranslateEvent
        { 
            OnStarted = 1,
            OnFinished = (1 << 1),
            OnDataReady = (1 << 2),
            OnError = (1 << 3),
            // names the heat plugin (031) uses: its queues pass data events on to the owner
            DataReady = OnDataReady,
            PostWriteData = OnDataReady,
            // names the water plugin (033) queues use: its write queue hands its data on itself
            bothEvents = OnStarted | OnFinished | OnDataReady | OnError,
            readParamCompleted = OnStarted | OnFinished | OnDataReady | OnError,
            writeParam = OnStarted | OnFinished | OnError,
            // names the module plugin (032) and caloric plugin (030) queues use: their data reaches
            // the owner through this notification
            OperationFailed = OnStarted | OnFinished | OnDataReady | OnError,
            ReadDefSetting = OnStarted | OnFinished | OnDataReady | OnError,
            WriteParam = OnStarted | OnFinished | OnDataReady | OnError,
            // names the caloric plugin (030) uses: its read queues pass the read data on, its
            // write queue hands the verified data on itself
            ReadingData = OnStarted | OnFinished | OnDataReady | OnError,
            Setting = OnStarted | OnFinished | OnError,
        }

        #region constants

        /// <summary>
        /// OnSFE equals 11 and OnAll equals 15, the same values as writeParam and bothEvents.
        /// </summary>
        public const ETranslateEvent OnSFE = ETranslateEvent.OnStarted | ETranslateEvent.OnFinished | ETranslateEvent.OnError;
        public const ETranslateEvent OnAll = ETranslateEvent.OnStarted | ETranslateEvent.OnFinished | ETranslateEvent.OnDataReady | ETranslateEvent.OnError;

        #endregion

        #region event handlers

        public event OnStartedHandler OnStarted = null;
        /// <summary>
        /// The public OnDataReady event only adds handlers to and removes them from this private
        /// event, and InvokeOnDataReady raises it.
        /// </summary>
        private event OnDataReadyHandler OnDataReadyTest;
        public event OnDataReadyHandler OnDataReady
        {
            add { OnDataReadyTest += value; }
            remove { OnDataReadyTest -= value; }
        }
        public event OnFinishedHandler OnFinished = null;
        public event OnErrorHandler OnError = null;

        #endregion

        /// <summary>
        /// All four bits are set by default, so the one-argument constructor forwards every event
        /// to the owner; only the two-argument constructor narrows this.
        /// </summary>
        private readonly ETranslateEvent _ownerTranslateEvent = ETranslateEvent.OnStarted
            | ETranslateEvent.OnFinished
            | ETranslateEvent.OnDataReady
            | ETranslateEvent.OnError;

        private readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(ActionNotification));

        /// <summary>
        /// owner_ may be null; events then go only to this object's own subscribers.
        /// </summary>
        public ActionNotification(IActionNotification owner_)
        {
            DebugName = string.Empty;
            Owner = owner_;
        }

        public ActionNotification(IActionNotification owner_, ETranslateEvent ownerTranslateEvent_)
        {
            DebugName = string.Empty;
            Owner = owner_;
            _ownerTranslateEvent = ownerTranslateEvent_;
        }

        private void InvokeOnStarted(object sender_, ActionEventArgs evArgs_)
        {
            // Copying the delegate first means that a handler removed by another thread between
            // the null check and the call cannot leave a null delegate to be invoked.
            OnStartedHandler handler = OnStarted;
            if (handler != null)
            {
                handler(sender_, evArgs_);
            }
        }

        private void InvokeOnDataReady(object sender_, DataReadyEventArgs evArgs_)
        {
            OnDataReadyHandler handler = OnDataReadyTest;
            if (handler != null)
            {
                handler(sender_, evArgs_);
            }
        }

        private void InvokeOnFinished(object sender_, ExecCompletedEventArgs evArgs_)
        {
            OnFinishedHandler handler = OnFinished;
            if (handler != null)
            {
                handler(sender_, evArgs_);
            }
        }

        private void InvokeOnError(object sender_, ErrorEventArgs evArgs_)
        {
            OnErrorHandler handler = OnError;
            if (handler != null)
            {
                handler(sender_, evArgs_);
            }
        }

        /// <summary>
        ///     Stellen einer Methode, welche die OnStarted-Event-Methode synchron (thread-sicher) aufruft
        /// </summary>
        /// <param name="control_"></param>
        /// <param name="invokeHandler_"></param>
        /// <param name="sender_"></param>
        /// <param name="evArgs_"></param>
        /// <returns></returns>
        public static bool ThreadSyncOnStarted(ISynchronizeInvoke control_, OnStartedHandler invokeHandler_,
            object sender_, ActionEventArgs evArgs_)
        {
            // Returns true when the caller already runs on the control's thread and may handle the
            // event now. Otherwise the handler is queued there with BeginInvoke, which does not
            // wait, and false tells the caller to return, since the same handler will run again
            // later on the right thread.
            bool ok = true;

            if (control_.InvokeRequired)
            {
                control_.BeginInvoke(invokeHandler_, new[] { sender_, evArgs_ });
                ok = false;
            }

            return ok;
        }

        /// <summary>
        /// Same pattern as ThreadSyncOnStarted, for the data-ready handler type.
        /// </summary>
        public static bool ThreadSyncOnDataReady(ISynchronizeInvoke control_, OnDataReadyHandler invokeHandler_,
            object sender_, DataReadyEventArgs evArgs_)
        {
            bool ok = true;

            if (control_.InvokeRequired)
            {
                control_.BeginInvoke(invokeHandler_, new[] { sender_, evArgs_ });
                ok = false;
            }

            return ok;
        }

        public static bool ThreadSyncOnFinished(ISynchronizeInvoke control_, OnFinishedHandler invokeHandler_,
            object sender_, ExecCompletedEventArgs evArgs_)
        {
            bool ok = true;

            if (control_.InvokeRequired)
            {
                control_.BeginInvoke(invokeHandler_, new[] { sender_, evArgs_ });
                ok = false;
            }

            return ok;
        }

        public static bool ThreadSyncOnError(ISynchronizeInvoke control_, OnErrorHandler invokeHandler_,
            object sender_, ErrorEventArgs evArgs_)
        {
            bool ok = true;

            if (control_.InvokeRequired)
            {
                control_.BeginInvoke(invokeHandler_, new[] { sender_, evArgs_ });
                ok = false;
            }

            return ok;
        }

        public void Started(object sender_, ActionEventArgs evArgs_)
        {
            // sender_ must not be null, since its ToString is called for the log line before
            // anything is relayed.
            _log.DebugFormat("Started (Owner={0}), (EvArgs={1}), Sender={2}", Owner, evArgs_, sender_.ToString());

            // The owner is called before this object's subscribers, so a handler chained higher up
            // has seen the event by the time local handlers run.
            if ((Owner != null) && ((_ownerTranslateEvent & ETranslateEvent.OnStarted) > 0))
            {
                Owner.Started(sender_, evArgs_);
            }
            InvokeOnStarted(sender_, evArgs_);
        }

        /// <summary>
        /// Virtual, unlike the other three relays, so a derived notification can change how
        /// completion is passed on.
        /// </summary>
        public virtual void Finished(object sender_, ExecCompletedEventArgs evArgs_)
        {
            _log.DebugFormat("Finished (Owner={0}), (EvArgs={1}), Sender={2}", Owner, evArgs_, sender_.ToString());

            if ((Owner != null) && ((_ownerTranslateEvent & ETranslateEvent.OnFinished) > 0))
            {
                Owner.Finished(sender_, evArgs_);
            }
            InvokeOnFinished(sender_, evArgs_);
        }

        public void DataReady(object sender_, DataReadyEventArgs evArgs_)
        {
            _log.DebugFormat("DataReady (Owner={0}), (EvArgs={1}), Sender={2}", Owner, evArgs_, sender_.ToString());

            // Example: built with writeParam (11), 11 & 4 is 0, so data skips the owner but still
            // reaches this object's subscribers.
            if ((Owner != null) && ((_ownerTranslateEvent & ETranslateEvent.OnDataReady) > 0))
            {
                Owner.DataReady(sender_, evArgs_);
            }
            InvokeOnDataReady(sender_, evArgs_);
        }

        public void Error(object sender_, ErrorEventArgs evArgs_)
        {
            // evArgs_ must not be null here, as its EnumData is read for the log line.
            _log.ErrorFormat("Error (Owner={0}), (EvArgs={1}), (Err={2}), Sender={3}", Owner, evArgs_, evArgs_.EnumData,
                sender_.ToString());

            if ((Owner != null) && ((_ownerTranslateEvent & ETranslateEvent.OnError) > 0))
            {
                Owner.Error(sender_, evArgs_);
            }
            InvokeOnError(sender_, evArgs_);
        }

        /// <summary>
        /// Set only by the constructors, so the relay target cannot change after construction.
        /// </summary>
        public IActionNotification Owner { get; private set; }

        public String DebugName { get; set; }
    }
}
