/*
 * Wraps a log4net logger in a BaseLogger and turns each Debug, Info, Warn, Error, Fatal, Always or
 * Log call into a LogEntry. PutInQueue routes each entry, and the caller gets the same entry back.
 * A root logger creates a LoggerThread, and child loggers built from it share that thread, so
 * entries from the whole family pass through one queue. While there is no thread, the thread is
 * stopping or this logger is being disposed, entries are written synchronously through the
 * BaseLogger instead. The BaseLogger's Logged and LoggedAll events are re-raised here, with each
 * subscriber invoked asynchronously on its own, and disposal releases the thread only in the root
 * while children just flush it.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using log4net;
using log4net.Config;
using log4net.Core;

namespace Taldetec.Api.Logging
{
    using Exception = System.Exception;
    /// <summary>
    /// Implements ILogger by delegating level checks and writing to a BaseLogger, and IDisposable
    /// so the root logger can shut down the thread it created.
    /// </summary>
    public sealed class Logger
        : Taldetec.Api.Logging.ILogger, IDisposable
    {
        #region Events

        /// <summary>
        /// Event to be posted when a new log has been created.
        /// </summary>
        public event EventHandler<LogEntry> Logged;
        /// <summary>
        /// Event to be posted when a new log has been created that will log all regardless of log level.
        /// </summary>
        public event EventHandler<LogEntry> LoggedAll;

        #endregion

        #region Properties

        /// <summary>
        /// Raised before any cleanup runs, by Dispose or the finalizer; once true, PutInQueue
        /// bypasses the thread and both StopLogThread methods return without touching it.
        /// </summary>
        public bool Disposing { get; private set; }
        public bool IsDisposed { get; private set; }

        /// <summary>
        /// Null unless this is a root logger or was given a root that had a thread; a child holds
        /// the root's instance captured at construction, so all of them feed one queue.
        /// </summary>
        internal LoggerThread LogThread { get; private set; }
        /// <summary>
        /// True if this is the root logger that will be managing the logger thread
        /// </summary>
        public bool IsRootLogger { get; private set; }

        #endregion // Properties

        #region Members

        /// <summary>
        /// Created in every constructor and never reassigned, so members dereference it without
        /// null checks; it is both the source of the relayed events and the ILogger that PutInQueue
        /// hands to the thread or writes to directly.
        /// </summary>
        private BaseLogger _baseLogger = null;

        #endregion // Members

        #region Constructors

        /// <summary>
        /// Creates a new instance of the <code ref="Logger"/> class.
        /// </summary>
        /// <param name="log4Net_">The Log4Net system that will be used to handle the logging.</param>
        public Logger(log4net.ILog log4Net_)
        {
            Disposing = false;
            IsDisposed = false;

            LogThread = null;

            _baseLogger = new BaseLogger(log4Net_);
            // Subscribing here makes the base logger hold references back to this instance until
            // Dispose removes them.
            _baseLogger.Logged += OnLogged;
            _baseLogger.LoggedAll += OnLoggedAll;
        }

        public Logger(log4net.ILog log4Net_, bool isRootLogger_)
            : this(log4Net_)
        {
            // With false this behaves exactly like the single-argument constructor: no thread, so
            // every entry is written synchronously.
            if (isRootLogger_)
            {
                IsRootLogger = true;
                LogThread = new LoggerThread();
            }
        }

        public Logger(log4net.ILog log4Net_, Logger rootLogger_)
            : this(log4Net_)
        {
            if (rootLogger_ != null)
            {
                // Only the reference is shared; ownership stays with the root, which is why
                // Dispose merely flushes it for children. If the root has no thread, this stays
                // null.
                LogThread = rootLogger_.LogThread;
            }
        }

        /// <summary>
        /// Runs only when Dispose was never called, since Dispose suppresses finalization;
        /// Disposing must be set first because the private Dispose does nothing unless that flag is
        /// already true.
        /// </summary>
        ~Logger()
        {
            // Make sure that resources related specifically to this instance are disposed
            Disposing = true;
            Dispose(false);
        }

        #endregion // Constructors

        #region Methods

        #region Dispose Methods

        /// <summary>
        /// Raising Disposing before cleanup also sends any concurrent or later log call down the
        /// synchronous path instead of to a thread that may be going away.
        /// </summary>
        public void Dispose()
        {
            Disposing = true;
            Dispose(true);

            // Don't let the GC release again
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Cleanup runs at most once, guarded by IsDisposed, and only after a caller has raised
        /// Disposing.
        /// </summary>
        private void Dispose(bool disposing_)
        {
            if (!IsDisposed && Disposing)
            {
                Disposing = true;

                // Cleanup
                if (IsRootLogger && LogThread != null)
                {
                    // The root logger owns the logger thread and must dispose of it.
                    LogThread.Dispose();
                }
                else if (!IsRootLogger && LogThread != null)
                {
                    // All non-root loggers should flush the logging.
                    LogThread.Flush();
                }

                // Unhooking stops the base logger from calling back into this instance; the base
                // logger itself is not disposed here.
                if (_baseLogger != null)
                {
                    _baseLogger.LoggedAll -= OnLoggedAll;
                    _baseLogger.Logged -= OnLogged;
                }

                IsDisposed = true;
            }
        }

        #endregion // Dispose Methods

        #region Get Logger Methods

        internal log4net.ILog GetLog4NetLogger()
        {
            // Exposes the underlying log4net logger held by the base logger.
            return _baseLogger.GetLog4NetLogger();
        }

        #endregion // Get Logger Methods

        #region Logging Methods

        #region Log Events

        private void OnLogged(object sender_, Api.Logging.LogEntry logEntry_)
        {
            // Relays the base logger's per-level event; the sender is forwarded as given and
            // replaced only if null.
            InvokeLogged(sender_, logEntry_, false);
        }

        private void OnLoggedAll(object sender_, Api.Logging.LogEntry logEntry_)
        {
            // Relays the base logger's LoggedAll event through the same path, selecting the
            // LoggedAll subscribers.
            InvokeLogged(sender_, logEntry_, true);
        }

        /// <summary>
        /// Shared by both relays; the flag picks which public event to raise. A null entry is never
        /// raised, and a null sender becomes this logger so handlers always receive a source.
        /// </summary>
        private void InvokeLogged(object sender_, Api.Logging.LogEntry logEntry_, bool isAllLogged_)
        {
            // Make sure there is something to log
            if (logEntry_ == null)
            {
                return;
            }

            // Make sure there is a sender
            if (sender_ == null)
            {
                sender_ = this;
            }

            // Copying the event into a local takes a snapshot, so a handler unsubscribing on
            // another thread cannot make it null between the check and the invocation.
            EventHandler<LogEntry> loggedHandler;
            if (isAllLogged_)
            {
                loggedHandler = this.LoggedAll;
            }
            else
            {
                loggedHandler = this.Logged;
            }

            if (loggedHandler != null)
            {
                AsyncCallback asyncCallback = EndAsyncInvokeLogged;

                // Invoke async event.
                EventHandler<LogEntry> delegateInvoke;
                // Delegate BeginInvoke accepts only a single-target delegate, so each subscriber
                // is started separately on the thread pool; handlers therefore run concurrently,
                // in no fixed order, and the logging call does not wait for them.
                Delegate[] invocationList = loggedHandler.GetInvocationList();
                foreach (Delegate d in invocationList)
                {
                    delegateInvoke = d as EventHandler<LogEntry>;
                    if (delegateInvoke == null)
                    {
                        // This handler is not of the expected type.
                        continue;
                    }

                    // This handler is valid.
                    delegateInvoke.BeginInvoke(sender_, logEntry_, asyncCallback, null);
                }
            }
        }

        /// <summary>
        /// Completion callback for each BeginInvoke above. EndInvoke finishes the asynchronous
        /// call, and any exception the handler threw surfaces there and is discarded, so it cannot
        /// escape on the thread-pool thread.
        /// </summary>
        private static void EndAsyncInvokeLogged(IAsyncResult iar_)
        {
            // The cast holds because delegate BeginInvoke returns a remoting AsyncResult, which
            // exposes the delegate that was started.
            AsyncResult result = (AsyncResult)iar_;

            EventHandler<LogEntry> loggedHandler = result.AsyncDelegate as EventHandler<LogEntry>;
            if (loggedHandler != null)
            {
                try
                {
                    loggedHandler.EndInvoke(iar_);
                }
                catch
                {
                    // We don't care, just eat it.
                }
            }
        }

        #endregion // Log Events

        #region Is Level Enabled Methods

        /// <summary>
        /// Level checks are answered entirely by the base logger; the logging methods below do not
        /// consult them before building and routing an entry.
        /// </summary>
        public bool IsDebugEnabled { get { return _baseLogger.IsDebugEnabled; } }
        public bool IsInfoEnabled { get { return _baseLogger.IsInfoEnabled; } }
        public bool IsWarnEnabled { get { return _baseLogger.IsWarnEnabled; } }
        public bool IsErrorEnabled { get { return _baseLogger.IsErrorEnabled; } }
        public bool IsFatalEnabled { get { return _baseLogger.IsFatalEnabled; } }

        public bool IsLevelEnabled(LogLevel level_)
        {
            return _baseLogger.IsLevelEnabled(level_);
        }

        #endregion // Is Level Enabled Methods

        #region Debug Methods

        /// <summary>
        /// Each level method follows one pattern: build an entry, route it through PutInQueue with
        /// the base logger, and return that entry whether it was queued or written directly.
        /// </summary>
        public LogEntry Debug(object message_, Exception exception_ = null)
        {
            LogEntry logEntry = new LogEntry(LogLevel.Debug, message_, exception_);
            PutInQueue(_baseLogger, logEntry);
            return logEntry;
        }
        public LogEntry DebugFormat(IFormatProvider provider_, string format_, params object[] args_)
        {
            LogEntry logEntry = new LogEntry(LogLevel.Debug, provider_, format_, args_);
            PutInQueue(_baseLogger, logEntry);
            return logEntry;
        }
        public LogEntry DebugFormat(string format_, params object[] args_)
        {
            LogEntry logEntry = new LogEntry(LogLevel.Debug, format_, args_);
            PutInQueue(_baseLogger, logEntry);
            return logEntry;
        }
        public LogEntry DebugFormat(string format_, object arg0_, object arg1_ = null, object arg2_ = null)
        {
            LogEntry logEntry = new LogEntry(LogLevel.Debug, format_, arg0_, arg1_, arg2_);
            PutInQueue(_baseLogger, logEntry);
            return logEntry;
        }

        #endregion // Debug Methods

        #region Info Methods

        public LogEntry Info(object message_, Exception exception_ = null)
        {
            LogEntry logEntry = new LogEntry(LogLevel.Info, message_, exception_);
            PutInQueue(_baseLogger, logEntry);
            return logEntry;
        }
        public LogEntry InfoFormat(IFormatProvider provider_, string format_, params object[] args_)
        {
            LogEntry logEntry = new LogEntry(LogLevel.Info, provider_, format_, args_);
            PutInQueue(_baseLogger, logEntry);
            return logEntry;
        }
        public LogEntry InfoFormat(string format_, params object[] args_)
        {
            LogEntry logEntry = new LogEntry(LogLevel.Info, format_, args_);
            PutInQueue(_baseLogger, logEntry);
            return logEntry;
        }
        public LogEntry InfoFormat(string format_, object arg0_, object arg1_ = null, object arg2_ = null)
        {
            LogEntry logEntry = new LogEntry(LogLevel.Info, format_, arg0_, arg1_, arg2_);
            PutInQueue(_baseLogger, logEntry);
            return logEntry;
        }

        #endregion // Info Methods

        #region Warn Methods

        public LogEntry Warn(object message_, Exception exception_ = null)
        {
            LogEntry logEntry = new LogEntry(LogLevel.Warn, message_, exception_);
            PutInQueue(_baseLogger, logEntry);
            return logEntry;
        }
        public LogEntry WarnFormat(IFormatProvider provider_, string format_, params object[] args_)
        {
            LogEntry logEntry = new LogEntry(LogLevel.Warn, provider_, format_, args_);
            PutInQueue(_baseLogger, logEntry);
            return logEntry;
        }
        public LogEntry WarnFormat(string format_, params object[] args_)
        {
            LogEntry logEntry = new LogEntry(LogLevel.Warn, format_, args_);
            PutInQueue(_baseLogger, logEntry);
            return logEntry;
        }
        public LogEntry WarnFormat(string format_, object arg0_, object arg1_ = null, object arg2_ = null)
        {
            LogEntry logEntry = new LogEntry(LogLevel.Warn, format_, arg0_, arg1_, arg2_);
            PutInQueue(_baseLogger, logEntry);
            return logEntry;
        }

        #endregion // Warn Methods

        #region Error Methods

        public LogEntry Error(object message_, Exception exception_ = null)
        {
            LogEntry logEntry = new LogEntry(LogLevel.Error, message_, exception_);
            PutInQueue(_baseLogger, logEntry);
            return logEntry;
        }
        public LogEntry ErrorFormat(IFormatProvider provider_, string format_, params object[] args_)
        {
            LogEntry logEntry = new LogEntry(LogLevel.Error, provider_, format_, args_);
            PutInQueue(_baseLogger, logEntry);
            return logEntry;
        }
        public LogEntry ErrorFormat(string format_, params object[] args_)
        {
            LogEntry logEntry = new LogEntry(LogLevel.Error, format_, args_);
            PutInQueue(_baseLogger, logEntry);
            return logEntry;
        }
        public LogEntry ErrorFormat(string format_, object arg0_, object arg1_ = null, object arg2_ = null)
        {
            LogEntry logEntry = new LogEntry(LogLevel.Error, format_, arg0_, arg1_, arg2_);
            PutInQueue(_baseLogger, logEntry);
            return logEntry;
        }

        #endregion // Error Methods

        #region Fatal Methods

        public LogEntry Fatal(object message_, Exception exception_ = null)
        {
            LogEntry logEntry = new LogEntry(LogLevel.Fatal, message_, exception_);
            PutInQueue(_baseLogger, logEntry);
            return logEntry;
        }
        public LogEntry FatalFormat(string format_, params object[] args_)
        {
            LogEntry logEntry = new LogEntry(LogLevel.Fatal, format_, args_);
            PutInQueue(_baseLogger, logEntry);
            return logEntry;
        }
        public LogEntry FatalFormat(IFormatProvider provider_, string format_, params object[] args_)
        {
            LogEntry logEntry = new LogEntry(LogLevel.Fatal, provider_, format_, args_);
            PutInQueue(_baseLogger, logEntry);
            return logEntry;
        }
        public LogEntry FatalFormat(string format_, object arg0_, object arg1_ = null, object arg2_ = null)
        {
            LogEntry logEntry = new LogEntry(LogLevel.Fatal, format_, arg0_, arg1_, arg2_);
            PutInQueue(_baseLogger, logEntry);
            return logEntry;
        }

        #endregion // Fatal Methods

        #region Always Methods

        /// <summary>
        /// These entries carry LogLevel.All instead of one of the five named levels.
        /// </summary>
        public LogEntry Always(object message_, Exception exception_ = null)
        {
            LogEntry logEntry = new LogEntry(LogLevel.All, message_, exception_);
            PutInQueue(_baseLogger, logEntry);
            return logEntry;
        }
        public LogEntry AlwaysFormat(string format_, params object[] args_)
        {
            LogEntry logEntry = new LogEntry(LogLevel.All, format_, args_);
            PutInQueue(_baseLogger, logEntry);
            return logEntry;
        }
        public LogEntry AlwaysFormat(IFormatProvider provider_, string format_, params object[] args_)
        {
            LogEntry logEntry = new LogEntry(LogLevel.All, provider_, format_, args_);
            PutInQueue(_baseLogger, logEntry);
            return logEntry;
        }
        public LogEntry AlwaysFormat(string format_, object arg0_, object arg1_ = null, object arg2_ = null)
        {
            LogEntry logEntry = new LogEntry(LogLevel.All, format_, arg0_, arg1_, arg2_);
            PutInQueue(_baseLogger, logEntry);
            return logEntry;
        }

        #endregion // Always Methods

        #region General Methods

        /// <summary>
        /// A null entry is dropped and null returned; otherwise the caller's own instance is routed
        /// and handed back, unlike the other overloads, which build a new one.
        /// </summary>
        public LogEntry Log(LogEntry logEntry_)
        {
            if (logEntry_ == null)
            {
                return null;
            }

            PutInQueue(_baseLogger, logEntry_);
            return logEntry_;
        }

        /// <summary>
        /// Lets the level be chosen at run time; for example Log(LogLevel.Warn, msg) builds the
        /// same entry as Warn(msg), with a null exception in both.
        /// </summary>
        public LogEntry Log(LogLevel logLevel_, object message_, Exception exception_ = null)
        {
            LogEntry logEntry = new LogEntry(logLevel_, message_, exception_);
            PutInQueue(_baseLogger, logEntry);
            return logEntry;
        }

        public LogEntry LogFormat(LogLevel logLevel_, IFormatProvider provider_, string format_, params object[] args_)
        {
            LogEntry logEntry = new LogEntry(logLevel_, provider_, format_, args_);
            PutInQueue(_baseLogger, logEntry);
            return logEntry;
        }

        public LogEntry LogFormat(LogLevel logLevel_, string format_, params object[] args_)
        {
            LogEntry logEntry = new LogEntry(logLevel_, format_, args_);
            PutInQueue(_baseLogger, logEntry);
            return logEntry;
        }

        public LogEntry LogFormat(LogLevel logLevel_, string format_, object arg0_, object arg1_ = null, object arg2_ = null)
        {
            LogEntry logEntry = new LogEntry(logLevel_, format_, arg0_, arg1_, arg2_);
            PutInQueue(_baseLogger, logEntry);
            return logEntry;
        }

        #endregion

        #endregion // Logging Methods

        #region Management Methods

        /// <summary>
        /// The thread's queue is flushed first so its pending entries reach the base logger before
        /// the base logger flushes. A child flushes the root's shared thread, which also drains
        /// entries from the other loggers.
        /// </summary>
        public void FlushLog()
        {
            if (LogThread != null)
            {
                LogThread.Flush();
            }
            _baseLogger.FlushLog();
        }

        /// <summary>
        /// Any logger holding the thread can stop it, not only the root. Nothing happens while
        /// disposing, without a thread, or when a stop is already under way.
        /// </summary>
        public void StopLogThreadAsync()
        {
            if (Disposing || LogThread == null || LogThread.IsStopping)
            {
                return;
            }

            LogThread.StopThreadAsync();
        }

        /// <summary>
        /// Returns true without waiting in those same cases; otherwise the result and the meaning
        /// of the timeout come from the thread's StopThread, with -1 passed through as the default.
        /// </summary>
        public bool StopLogThread(int maxWaitTimeInMs_ = -1)
        {
            if (Disposing || LogThread == null || LogThread.IsStopping)
            {
                return true;
            }

            return LogThread.StopThread(maxWaitTimeInMs_);
        }

        #endregion // Management Methods

        #region Misc Methods

        /// <summary>
        /// Handles logging when the LoggerThread is not used.
        /// </summary>
        /// <param name="logger_">The Logger that will do the actual log. Typically itself.</param>
        /// <param name="logEntry_">The LogEntry that is to be logged.</param>
        private void UnthreadedLog(ILogger logger_, LogEntry logEntry_)
        {
            // Entries missing either the target or the entry are silently ignored.
            if (logger_ == null || logEntry_ == null)
            {
                return;
            }

            // Log the data.
            if (logEntry_.Exception != null)
            {
                // logger_ is always the base logger passed in by PutInQueue, so these calls write
                // straight to it rather than back into this class's Log overloads, which would
                // route the entry again.
                logger_.Log(logEntry_.LogLevel, logEntry_.Message, logEntry_.Exception);
            }
            else
            {
                // Without an exception, the LogFormat overload taking only the level and the
                // message is used.
                logger_.LogFormat(logEntry_.LogLevel, logEntry_.Message);
            }
        }

        /// <summary>
        /// The shared thread is used only while it exists and is not stopping and this logger is
        /// not disposing; otherwise the entry is written synchronously on the calling thread, so
        /// logging keeps working through shutdown. For example, a child created with a null root
        /// has no thread, so every call ends in UnthreadedLog.
        /// </summary>
        private void PutInQueue(ILogger logger_, LogEntry logEntry_)
        {
            // Every caller in this class passes the base logger, so in practice only a null entry
            // ends here.
            if (logger_ == null || logEntry_ == null)
            {
                return;
            }

            // Determine if we're using the LoggerThread or not.
            if (Disposing || LogThread == null || LogThread.IsStopping)
            {
                // Log using this thread.
                UnthreadedLog(logger_, logEntry_);
            }
            else
            {
                // Log using the LoggerThread.
                LogThread.PutInQueue(logger_, logEntry_);
            }
        }

        #endregion // Misc Methods

        #endregion // Methods
    }
}
