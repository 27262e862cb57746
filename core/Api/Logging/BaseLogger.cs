/*
 * Forwards each level call to a wrapped log4net ILog, then builds a LogEntry and passes it to
 * BeginInvokeLogged. That method raises LoggedAll for every entry and Logged only for enabled
 * levels, starting each subscriber asynchronously; EndAsyncInvokeLogged completes each call. The
 * Always* methods briefly set the repository threshold and the logger level to ALL, write at Info,
 * put both back and flush buffering appenders. Log and LogFormat pick a level method from a
 * LogLevel value. FlushLog pushes buffered output of appenders attached directly to the logger.
 */
using System;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Xml.Serialization;

using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Repository.Hierarchy;

namespace Taldetec.Api.Logging
{
    using Exception = System.Exception;
    public sealed class BaseLogger : ILogger
    {
        /// <summary>
        /// Set once by the constructor without a null check; the Is*Enabled properties and every
        /// level method use it directly.
        /// </summary>
        private log4net.ILog _log4Net = null;

        /// <summary>
        /// Raised only when IsLevelEnabled reports the entry's level as enabled; handlers get this
        /// logger as sender and run asynchronously, so they may still be running after the logging
        /// call returns.
        /// </summary>
        public event EventHandler<LogEntry> Logged;
        /// <summary>
        /// Raised for every entry that reaches BeginInvokeLogged, whatever the configured level,
        /// and started before Logged for the same entry.
        /// </summary>
        public event EventHandler<LogEntry> LoggedAll;

        /// <summary>
        /// Internal, so instances are created inside this assembly around an existing log4net
        /// logger.
        /// </summary>
        internal BaseLogger(log4net.ILog log4Net_)
        {
            _log4Net = log4Net_;
        }

        internal log4net.ILog GetLog4NetLogger()
        {
            return _log4Net;
        }

        public void FlushLog()
        {
            FlushLog(GetLog4NetLogger());
        }

        /// <summary>
        /// Returns quietly for a null ILog, or when its Logger is not a hierarchy Logger, since
        /// only that type exposes attached appenders here.
        /// </summary>
        internal static void FlushLog(log4net.ILog log4NetLog_)
        {
            if (log4NetLog_ == null) { return; }
            log4net.Repository.Hierarchy.Logger hierLogger = log4NetLog_.Logger as log4net.Repository.Hierarchy.Logger;
            if (hierLogger != null)
            {
                FlushLog(hierLogger);
            }
        }

        /// <summary>
        /// Only appenders derived from BufferingAppenderSkeleton hold events back, so only they are
        /// flushed. Appenders attached to ancestor loggers are not reached through this logger's
        /// Appenders list.
        /// </summary>
        internal static void FlushLog(IAppenderAttachable hierLogger_)
        {
            if (hierLogger_ == null) { return; }
            foreach (IAppender loggerHierAppender in hierLogger_.Appenders)
            {
                BufferingAppenderSkeleton buffAppenderSkel = loggerHierAppender as BufferingAppenderSkeleton;
                if (buffAppenderSkel != null)
                {
                    buffAppenderSkel.Flush();
                }
            }
        }

        /// <summary>
        /// Called once per entry with the default false; that call re-enters itself once with true
        /// to raise LoggedAll, then raises Logged. The inner call never recurses again because it
        /// passes true.
        /// </summary>
        private void BeginInvokeLogged(LogEntry logEntry_, bool isLoggedAll_ = false)
        {
            if (logEntry_ == null) { return; }

            if (!isLoggedAll_)
            {
                // LoggedAll is raised before the level check below, so its subscribers also see
                // entries below the configured level, e.g. a Debug entry when only Warn and above
                // are enabled.
                BeginInvokeLogged(logEntry_, true);
            }

            // Only the Logged path is gated. LogLevel.All entries always pass because
            // IsLevelEnabled returns true for them.
            if (!isLoggedAll_ && !IsLevelEnabled(logEntry_.LogLevel))
            {
                return;
            }

            // The event is copied into a local, so a subscriber removed after this point still
            // receives this entry, and a null check on the copy cannot race with unsubscription.
            EventHandler<LogEntry> ev;
            if (isLoggedAll_)
            {
                ev = LoggedAll;
            }
            else
            {
                ev = Logged;
            }

            if (ev != null)
            {
                AsyncCallback callBack = new AsyncCallback(EndAsyncInvokeLogged);

                EventHandler<LogEntry> subscriber;
                // BeginInvoke works only on a delegate with a single target, so the multicast
                // event is split into its subscribers and each is started separately.
                Delegate[] subscribers = ev.GetInvocationList();
                foreach (var subscriberNext in subscribers)
                {
                    subscriber = subscriberNext as EventHandler<LogEntry>;
                    if (subscriber == null)
                    {
                        continue;
                    }
                    // Each handler is queued on its own with no state object; their order and
                    // timing relative to one another and to the caller are not fixed.
                    subscriber.BeginInvoke(this, logEntry_, callBack, null);
                }

            }
        }

        /// <summary>
        /// Every BeginInvoke above names this callback. The IAsyncResult is cast to the remoting
        /// AsyncResult to get back the delegate that was started, so EndInvoke can be paired with
        /// it.
        /// </summary>
        private static void EndAsyncInvokeLogged(IAsyncResult iar_)
        {
            AsyncResult asyncResult = (AsyncResult)iar_;
            EventHandler<LogEntry> eventHandlerAsync = asyncResult.AsyncDelegate as EventHandler<LogEntry>;
            if (eventHandlerAsync != null)
            {
                try
                {
                    // EndInvoke rethrows any exception the handler threw. The catch below discards
                    // it, so a failing subscriber does not reach the thread pool or the logging
                    // caller.
                    eventHandlerAsync.EndInvoke(iar_);
                }
                catch 
                {
                    // we'll eat the exception
                }
            }
        }

        /// <summary>
        /// These properties read log4net on each access, so changes to the logging configuration at
        /// run time show up at once.
        /// </summary>
        public bool IsDebugEnabled
        {
            get
            {
                return _log4Net.IsDebugEnabled;
            }
        }

        public bool IsInfoEnabled
        {
            get
            {
                return _log4Net.IsInfoEnabled;
            }
        }

        public bool IsWarnEnabled
        {
            get
            {
                return _log4Net.IsWarnEnabled;
            }
        }

        public bool IsErrorEnabled
        {
            get
            {
                return _log4Net.IsErrorEnabled;
            }
        }

        public bool IsFatalEnabled
        {
            get
            {
                return _log4Net.IsFatalEnabled;
            }
        }

        /// <summary>
        /// Maps this API's LogLevel onto the matching log4net check.
        /// </summary>
        public bool IsLevelEnabled(LogLevel level_)
        {
            bool retVal = false;
            switch (level_)
            {
                // All has no log4net counterpart, so Logged always fires for Always* entries.
                case LogLevel.All:
                    // always enabled, clients should be able to activate
                    retVal = true;
                    break;
                case LogLevel.Debug:
                    retVal = _log4Net.IsDebugEnabled;
                    break;
                case LogLevel.Info:
                    retVal = _log4Net.IsInfoEnabled;
                    break;
                case LogLevel.Warn:
                    retVal = _log4Net.IsWarnEnabled;
                    break;
                case LogLevel.Error:
                    retVal = _log4Net.IsErrorEnabled;
                    break;
                case LogLevel.Fatal:
                    retVal = _log4Net.IsFatalEnabled;
                    break;
                // A LogLevel value not listed above counts as disabled.
                default:
                    retVal = false;
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Method to log a Debug level event.
        /// </summary>
        public LogEntry Debug(object message_, Exception exception_ = null)
        {
            // Chooses the log4net overload without an exception when none is given.
            if (exception_ != null)
            {
                _log4Net.Debug(message_, exception_);
            }
            else
            {
                _log4Net.Debug(message_);
            }

            // The entry is built even when Debug is disabled. If both message and exception are
            // null, log4net has already been called and the LogEntry constructor then throws
            // ArgumentNullException.
            LogEntry logEntry = new LogEntry(LogLevel.Debug, message_, exception_);
            BeginInvokeLogged(logEntry);
            return logEntry;
        }

        /// <summary>
        /// LogEntry formats the message with string.Format right away, even when Debug is disabled.
        /// </summary>
        public LogEntry DebugFormat(string format_, params object[] args_)
        {
            _log4Net.DebugFormat(format_, args_);
            LogEntry logEntry = new LogEntry(LogLevel.Debug, format_, args_);
            BeginInvokeLogged(logEntry);
            return logEntry;
        }

        /// <summary>
        /// Same as the overload above, but the provider is also used when LogEntry formats the
        /// message.
        /// </summary>
        public LogEntry DebugFormat(IFormatProvider provider_, string format_, params object[] args_)
        {
            _log4Net.DebugFormat(provider_, format_, args_);
            LogEntry logEntry = new LogEntry(LogLevel.Debug, provider_, format_, args_);
            BeginInvokeLogged(logEntry);
            return logEntry;
        }

        /// <summary>
        /// The last non-null argument decides which log4net overload is called. For example,
        /// ("{0}{1}{2}", a, null, c) uses the three-argument form with a null middle value, and
        /// ("{0}", a) uses the one-argument form.
        /// </summary>
        public LogEntry DebugFormat(string format_, object arg0_, object arg1_ = null, object arg2_ = null)
        {
            if (arg2_ != null)
            {
                _log4Net.DebugFormat(format_, arg0_, arg1_, arg2_);
            }
            else if (arg1_ != null)
            {
                _log4Net.DebugFormat(format_, arg0_, arg1_);
            }
            else // arg0 != null or all are null, can happen because of ambiguous DebugFormat signatures
            {
                // When every argument is null, log4net still gets one null argument.
                _log4Net.DebugFormat(format_, arg0_);
            }

            // If arg0 is an Exception and arg1 and arg2 are null, LogEntry keeps the unformatted
            // text as its Message and stores the exception. For example, DebugFormat("Load
            // failed", ex) gives Message "Load failed" with Exception ex, while log4net receives
            // ex as a format argument.
            LogEntry logEntry = new LogEntry(LogLevel.Debug, format_, arg0_, arg1_, arg2_);
            BeginInvokeLogged(logEntry);
            return logEntry;
        }

        /// <summary>
        /// Method to log an Info level event.
        /// </summary>
        public LogEntry Info(object message_, Exception exception_ = null)
        {
            // Same flow as Debug, at Info level: write to log4net, build the entry, raise the
            // events.
            if (exception_ != null)
            {
                _log4Net.Info(message_, exception_);
            }
            else
            {
                _log4Net.Info(message_);
            }

            LogEntry logEntry = new LogEntry(LogLevel.Info, message_, exception_);
            BeginInvokeLogged(logEntry);
            return logEntry;
        }

        public LogEntry InfoFormat(string format_, params object[] args_)
        {
            _log4Net.InfoFormat(format_, args_);
            LogEntry logEntry = new LogEntry(LogLevel.Info, format_, args_);
            BeginInvokeLogged(logEntry);
            return logEntry;
        }

        public LogEntry InfoFormat(IFormatProvider provider_, string format_, params object[] args_)
        {
            _log4Net.InfoFormat(provider_, format_, args_);
            LogEntry logEntry = new LogEntry(LogLevel.Info, provider_, format_, args_);
            BeginInvokeLogged(logEntry);
            return logEntry;
        }

        /// <summary>
        /// Same overload choice as DebugFormat: the highest non-null argument decides which log4net
        /// call is made.
        /// </summary>
        public LogEntry InfoFormat(string format_, object arg0_, object arg1_ = null, object arg2_ = null)
        {
            if (arg2_ != null)
            {
                _log4Net.InfoFormat(format_, arg0_, arg1_, arg2_);
            }
            else if (arg1_ != null)
            {
                _log4Net.InfoFormat(format_, arg0_, arg1_);
            }
            else // arg0 != null or all are null, can happen because of ambiguous InfoFormat signatures
            {
                _log4Net.InfoFormat(format_, arg0_);
            }

            LogEntry logEntry = new LogEntry(LogLevel.Info, format_, arg0_, arg1_, arg2_);
            BeginInvokeLogged(logEntry);
            return logEntry;
        }

        /// <summary>
        /// Same flow as Debug, at Warn level.
        /// </summary>
        public LogEntry Warn(object message_, Exception exception_ = null)
        {
            if (exception_ != null)
            {
                _log4Net.Warn(message_, exception_);
            }
            else
            {
                _log4Net.Warn(message_);
            }

            LogEntry logEntry = new LogEntry(LogLevel.Warn, message_, exception_);
            BeginInvokeLogged(logEntry);
            return logEntry;
        }

        public LogEntry WarnFormat(string format_, params object[] args_)
        {
            _log4Net.WarnFormat(format_, args_);
            LogEntry logEntry = new LogEntry(LogLevel.Warn, format_, args_);
            BeginInvokeLogged(logEntry);
            return logEntry;
        }

        public LogEntry WarnFormat(IFormatProvider provider_, string format_, params object[] args_)
        {
            _log4Net.WarnFormat(provider_, format_, args_);
            LogEntry logEntry = new LogEntry(LogLevel.Warn, provider_, format_, args_);
            BeginInvokeLogged(logEntry);
            return logEntry;
        }

        /// <summary>
        /// Same overload choice as DebugFormat, at Warn level.
        /// </summary>
        public LogEntry WarnFormat(string format_, object arg0_, object arg1_ = null, object arg2_ = null)
        {
            if (arg2_ != null)
            {
                _log4Net.WarnFormat(format_, arg0_, arg1_, arg2_);
            }
            else if (arg1_ != null)
            {
                _log4Net.WarnFormat(format_, arg0_, arg1_);
            }
            else // arg0 != null or all are null, can happen because of ambiguous WarnFormat signatures
            {
                _log4Net.WarnFormat(format_, arg0_);
            }

            LogEntry logEntry = new LogEntry(LogLevel.Warn, format_, arg0_, arg1_, arg2_);
            BeginInvokeLogged(logEntry);
            return logEntry;
        }

        /// <summary>
        /// Same flow as Debug, at Error level.
        /// </summary>
        public LogEntry Error(object message_, Exception exception_ = null)
        {
            if (exception_ != null)
            {
                _log4Net.Error(message_, exception_);
            }
            else
            {
                _log4Net.Error(message_);
            }

            LogEntry logEntry = new LogEntry(LogLevel.Error, message_, exception_);
            BeginInvokeLogged(logEntry);
            return logEntry;
        }

        public LogEntry ErrorFormat(string format_, params object[] args_)
        {
            _log4Net.ErrorFormat(format_, args_);
            LogEntry logEntry = new LogEntry(LogLevel.Error, format_, args_);
            BeginInvokeLogged(logEntry);
            return logEntry;
        }

        public LogEntry ErrorFormat(IFormatProvider provider_, string format_, params object[] args_)
        {
            _log4Net.ErrorFormat(provider_, format_, args_);
            LogEntry logEntry = new LogEntry(LogLevel.Error, provider_, format_, args_);
            BeginInvokeLogged(logEntry);
            return logEntry;
        }

        /// <summary>
        /// Same overload choice as DebugFormat, at Error level.
        /// </summary>
        public LogEntry ErrorFormat(string format_, object arg0_, object arg1_ = null, object arg2_ = null)
        {
            if (arg2_ != null)
            {
                _log4Net.ErrorFormat(format_, arg0_, arg1_, arg2_);
            }
            else if (arg1_ != null)
            {
                _log4Net.ErrorFormat(format_, arg0_, arg1_);
            }
            else // arg0 != null or all are null, can happen because of ambiguous ErrorFormat signatures
            {
                _log4Net.ErrorFormat(format_, arg0_);
            }

            LogEntry logEntry = new LogEntry(LogLevel.Error, format_, arg0_, arg1_, arg2_);
            BeginInvokeLogged(logEntry);
            return logEntry;
        }

        /// <summary>
        /// Same flow as Debug, at Fatal level.
        /// </summary>
        public LogEntry Fatal(object message_, Exception exception_ = null)
        {
            if (exception_ != null)
            {
                _log4Net.Fatal(message_, exception_);
            }
            else
            {
                _log4Net.Fatal(message_);
            }

            LogEntry logEntry = new LogEntry(LogLevel.Fatal, message_, exception_);
            BeginInvokeLogged(logEntry);
            return logEntry;
        }

        public LogEntry FatalFormat(string format_, params object[] args_)
        {
            _log4Net.FatalFormat(format_, args_);
            LogEntry logEntry = new LogEntry(LogLevel.Fatal, format_, args_);
            BeginInvokeLogged(logEntry);
            return logEntry;
        }

        public LogEntry FatalFormat(IFormatProvider provider_, string format_, params object[] args_)
        {
            _log4Net.FatalFormat(provider_, format_, args_);
            LogEntry logEntry = new LogEntry(LogLevel.Fatal, provider_, format_, args_);
            BeginInvokeLogged(logEntry);
            return logEntry;
        }

        /// <summary>
        /// Same overload choice as DebugFormat, at Fatal level.
        /// </summary>
        public LogEntry FatalFormat(string format_, object arg0_, object arg1_ = null, object arg2_ = null)
        {
            if (arg2_ != null)
            {
                _log4Net.FatalFormat(format_, arg0_, arg1_, arg2_);
            }
            else if (arg1_ != null)
            {
                _log4Net.FatalFormat(format_, arg0_, arg1_);
            }
            else // arg0 != null or all are null, can happen because of ambiguous FatalFormat signatures
            {
                _log4Net.FatalFormat(format_, arg0_);
            }

            LogEntry logEntry = new LogEntry(LogLevel.Fatal, format_, arg0_, arg1_, arg2_);
            BeginInvokeLogged(logEntry);
            return logEntry;
        }

        /// <summary>
        /// Holds a repository threshold and a logger level as a pair, so they can be saved before
        /// the Always* methods change them and put back afterwards. The parameterless form (Off,
        /// Off) is what callers get when nothing was saved.
        /// </summary>
        private class Log4NetThresholdLevel
        {
            public Log4NetThresholdLevel() : this(log4net.Core.Level.Off, log4net.Core.Level.Off)
            {
            }

            public Log4NetThresholdLevel(log4net.Core.Level threshold_, log4net.Core.Level level_)
            {
                Threshold = threshold_;
                Level = level_;
            }

            public log4net.Core.Level Threshold { get; set; }
            public log4net.Core.Level Level { get; set; }
        }

        /// <summary>
        /// Saves the current repository threshold and logger level into oldVals_, then applies both
        /// values from vals_. Returns false for a null logger and leaves oldVals_ as (Off, Off).
        /// </summary>
        private bool SetLog4NetThreshold(log4net.Repository.Hierarchy.Logger log4NetLogger_, Log4NetThresholdLevel vals_, out Log4NetThresholdLevel oldVals_)
        {
            oldVals_ = new Log4NetThresholdLevel();
            
            if (log4NetLogger_ == null)
                return false;
            // The threshold belongs to the whole repository, so while it is changed it affects
            // every logger in that repository, not only this one.
            oldVals_.Threshold = ((log4net.Repository.Hierarchy.Logger)log4NetLogger_).Repository.Threshold;
            oldVals_.Level = log4NetLogger_.Level;
            ((log4net.Repository.Hierarchy.Logger)log4NetLogger_).Repository.Threshold = vals_.Threshold;
            log4NetLogger_.Level = vals_.Level;
            return true;
        }

        /// <summary>
        /// Used to restore saved values; the values it replaces are thrown away.
        /// </summary>
        private bool SetLog4NetThreshold(log4net.Repository.Hierarchy.Logger log4NetLogger_, Log4NetThresholdLevel vals_)
        {
            Log4NetThresholdLevel oldVals = null;
            return SetLog4NetThreshold(log4NetLogger_, vals_, out oldVals);
        }

        /// <summary>
        /// Like the first overload, but sets the repository threshold and the logger level to the
        /// same single level.
        /// </summary>
        private bool SetLog4NetThreshold(log4net.Repository.Hierarchy.Logger log4NetLogger_, log4net.Core.Level newThreshold_, out Log4NetThresholdLevel oldVals_)
        {
            oldVals_ = new Log4NetThresholdLevel();
            
            if (log4NetLogger_ == null)
                return false;
            oldVals_.Threshold = ((log4net.Repository.Hierarchy.Logger)log4NetLogger_).Repository.Threshold;
            oldVals_.Level = log4NetLogger_.Level;
            ((log4net.Repository.Hierarchy.Logger)log4NetLogger_).Repository.Threshold = newThreshold_;
            log4NetLogger_.Level = newThreshold_;
            return true;
        }

        /// <summary>
        /// Modifies the supplied log4NetLogger_ Level threshold to the 'ALL' level
        /// so that it is guaranteed to log no matter what (as long as IsEnabled
        /// configuration is set to 'All').
        /// </summary>
        /// <param name="log4NetLogger_"></param>
        /// <returns></returns>
        private log4net.Core.Level SetLog4NetThresholdToAll(log4net.Repository.Hierarchy.Logger log4NetLogger_, out Log4NetThresholdLevel oldVals_)
        {
            oldVals_ = new Log4NetThresholdLevel();
            // Off is used as a sentinel for "nothing changed", and the Always* methods skip
            // writing when they get it.
            if (log4NetLogger_ == null)
                return log4net.Core.Level.Off;
            // ALL is the lower bound of log levels, and so will always log no matter the capability.
            log4net.Core.Level newThreshold = ((Hierarchy)log4NetLogger_.Hierarchy).LevelMap["ALL"];
            // Off is also returned if the change fails, so callers never restore values that were
            // never saved.
            if (SetLog4NetThreshold(log4NetLogger_, newThreshold ,out oldVals_))
            {
                return newThreshold;
            }
            return log4net.Core.Level.Off;
        }

        /// <summary>
        /// Writes at Info no matter what is configured, by lowering the threshold and level to ALL
        /// around a single Log call. If the wrapped logger is not a hierarchy Logger, nothing is
        /// written, but the entry is still built and the events are still raised.
        /// </summary>
        public LogEntry Always(object message_, Exception exception_ = null)
        {
            log4net.Repository.Hierarchy.Logger log4NetLogger = this._log4Net.Logger as log4net.Repository.Hierarchy.Logger;
            if (log4NetLogger != null)
            {
                Log4NetThresholdLevel oldVals = null;
                log4net.Core.Level newThreshold = SetLog4NetThresholdToAll(log4NetLogger, out oldVals);
                if (newThreshold != log4net.Core.Level.Off)
                {
                    // Logged at Info, not ALL. The lowered threshold and level are what let the
                    // event through when Info is disabled.
                    log4NetLogger.Log(log4net.Core.Level.Info, message_, exception_);
                    // The old values go back before the flush, so the changed threshold lasts only
                    // for this one write. The flush then sends this event out of any buffering
                    // appender right away.
                    SetLog4NetThreshold(log4NetLogger, oldVals);
                    FlushLog(log4NetLogger);
                }
            }

            // Logged therefore always fires for this entry, because IsLevelEnabled treats All as
            // enabled.
            LogEntry logEntry = new LogEntry(LogLevel.All, message_, exception_);
            BeginInvokeLogged(logEntry);
            return logEntry;
        }

        public LogEntry AlwaysFormat(string format_, params object[] args_)
        {
            log4net.Repository.Hierarchy.Logger log4NetLogger = this._log4Net.Logger as log4net.Repository.Hierarchy.Logger;
            if (log4NetLogger != null)
            {
                Log4NetThresholdLevel oldVals = null;
                log4net.Core.Level newThreshold =  SetLog4NetThresholdToAll(log4NetLogger, out oldVals);
                if (newThreshold != log4net.Core.Level.Off)
                {
                    // Formatted here because Logger.Log takes a plain message object, not a format
                    // string and arguments.
                    string message = string.Format(format_, args_);
                    log4NetLogger.Log(log4net.Core.Level.Info, message, null);
                    SetLog4NetThreshold(log4NetLogger, oldVals);
                    FlushLog(log4NetLogger);
                }
            }

            LogEntry logEntry = new LogEntry(LogLevel.All, format_, args_);
            BeginInvokeLogged(logEntry);
            return logEntry;
        }

        public LogEntry AlwaysFormat(IFormatProvider provider_, string format_, params object[] args_)
        {
            log4net.Repository.Hierarchy.Logger log4NetLogger = this._log4Net.Logger as log4net.Repository.Hierarchy.Logger;
            if (log4NetLogger != null)
            {
                Log4NetThresholdLevel oldVals = null;
                log4net.Core.Level newThreshold = SetLog4NetThresholdToAll(log4NetLogger, out oldVals);
                if (newThreshold != log4net.Core.Level.Off)
                {
                    string message = string.Format(provider_, format_, args_);
                    log4NetLogger.Log(log4net.Core.Level.Info, message, null);
                    SetLog4NetThreshold(log4NetLogger, oldVals);
                    FlushLog(log4NetLogger);
                }
            }

            LogEntry logEntry = new LogEntry(LogLevel.All, provider_, format_, args_);
            BeginInvokeLogged(logEntry);
            return logEntry;
        }

        public LogEntry AlwaysFormat(string format_, object arg0_, object arg1_ = null, object arg2_ = null)
        {
            log4net.Repository.Hierarchy.Logger log4NetLogger = this._log4Net.Logger as log4net.Repository.Hierarchy.Logger;
            if (log4NetLogger != null)
            {
                Log4NetThresholdLevel oldVals = null;
                log4net.Core.Level newThreshold = SetLog4NetThresholdToAll(log4NetLogger, out oldVals);
                if (newThreshold != log4net.Core.Level.Off)
                {
                    string message;
                    // Picks the string.Format overload by the last non-null argument, like the
                    // level methods.
                    if (arg2_ != null)
                    {
                        message = string.Format(format_, arg0_, arg1_, arg2_);
                    }
                    else if (arg1_ != null)
                    {
                        message = string.Format(format_, arg0_, arg1_);
                    }
                    else if (arg0_ != null)
                    {
                        message = string.Format(format_, arg0_);
                    }
                    else // no args
                    {
                        // With no arguments the text is written unformatted, so
                        // AlwaysFormat("{0}", null) writes "{0}". The LogEntry below still passes
                        // the text through string.Format.
                        message = format_;
                    }

                    log4NetLogger.Log(log4net.Core.Level.Info, message, null);
                    SetLog4NetThreshold(log4NetLogger, oldVals);
                    FlushLog(log4NetLogger);
                }
            }

            LogEntry logEntry = new LogEntry(LogLevel.All, format_, arg0_, arg1_, arg2_);
            BeginInvokeLogged(logEntry);
            return logEntry;
        }

        /// <summary>
        /// Sends a ready-made entry's message and exception to the method for its level. That
        /// method builds and raises its own new entry with a new timestamp.
        /// </summary>
        public LogEntry Log(LogEntry logEntry_)
        {
            if (logEntry_ == null)
                return null;

            switch (logEntry_.LogLevel)
            {
                case LogLevel.All:
                    Always(logEntry_.Message, logEntry_.Exception);
                    break;
                case LogLevel.Debug:
                    Debug(logEntry_.Message, logEntry_.Exception);
                    break;
                case LogLevel.Info:
                    Info(logEntry_.Message, logEntry_.Exception);
                    break;
                case LogLevel.Warn:
                    Warn(logEntry_.Message, logEntry_.Exception);
                    break;
                case LogLevel.Error:
                    Error(logEntry_.Message, logEntry_.Exception);
                    break;
                case LogLevel.Fatal:
                    Fatal(logEntry_.Message, logEntry_.Exception);
                    break;
                default:
                    // An unrecognized level writes nothing and gives back null.
                    logEntry_ = null;
                    break;
            }

            // Returns the caller's entry with its original timestamp, not the entry created by the
            // level method.
            return logEntry_;
        }

        /// <summary>
        /// Returns the entry built by the chosen level method, or null without logging when the
        /// level is not listed.
        /// </summary>
        public LogEntry Log(LogLevel level_, object message_, Exception exception_ = null)
        {
            LogEntry logEntry = null;
            switch (level_)
            {
                case LogLevel.All:
                    logEntry = Always(message_, exception_);
                    break;
                case LogLevel.Debug:
                    logEntry = Debug(message_, exception_);
                    break;
                case LogLevel.Info:
                    logEntry = Info(message_, exception_);
                    break;
                case LogLevel.Warn:
                    logEntry = Warn(message_, exception_);
                    break;
                case LogLevel.Error:
                    logEntry = Error(message_, exception_);
                    break;
                case LogLevel.Fatal:
                    logEntry = Fatal(message_, exception_);
                    break;
            }

            return logEntry;
        }

        /// <summary>
        /// Same dispatch as Log, for the params formatting overloads; an unlisted level returns
        /// null.
        /// </summary>
        public LogEntry LogFormat(LogLevel level_, string format_, params object[] args_)
        {
            LogEntry logEntry = null;
            switch (level_)
            {
                case LogLevel.All:
                    logEntry = AlwaysFormat(format_, args_);
                    break;
                case LogLevel.Debug:
                    logEntry = DebugFormat(format_, args_);
                    break;
                case LogLevel.Info:
                    logEntry = InfoFormat(format_, args_);
                    break;
                case LogLevel.Warn:
                    logEntry = WarnFormat(format_, args_);
                    break;
                case LogLevel.Error:
                    logEntry = ErrorFormat(format_, args_);
                    break;
                case LogLevel.Fatal:
                    logEntry = FatalFormat(format_, args_);
                    break;
            }

            return logEntry;
        }

        /// <summary>
        /// Same dispatch, passing the format provider through.
        /// </summary>
        public LogEntry LogFormat(LogLevel level_, IFormatProvider provider_, string format_, params object[] args_)
        {
            LogEntry logEntry = null;
            switch (level_)
            {
                case LogLevel.All:
                    logEntry = AlwaysFormat(provider_, format_, args_);
                    break;
                case LogLevel.Debug:
                    logEntry = DebugFormat(provider_, format_, args_);
                    break;
                case LogLevel.Info:
                    logEntry = InfoFormat(provider_, format_, args_);
                    break;
                case LogLevel.Warn:
                    logEntry = WarnFormat(provider_, format_, args_);
                    break;
                case LogLevel.Error:
                    logEntry = ErrorFormat(provider_, format_, args_);
                    break;
                case LogLevel.Fatal:
                    logEntry = FatalFormat(provider_, format_, args_);
                    break;
            }

            return logEntry;
        }

        /// <summary>
        /// Same dispatch, keeping the up-to-three-argument overload choice of each level method.
        /// </summary>
        public LogEntry LogFormat(LogLevel level_, string format_, object arg0_, object arg1_ = null, object arg2_ = null)
        {
            LogEntry logEntry = null;
            switch (level_)
            {
                case LogLevel.All:
                    logEntry = AlwaysFormat(format_, arg0_, arg1_, arg2_);
                    break;
                case LogLevel.Debug:
                    logEntry = DebugFormat(format_, arg0_, arg1_, arg2_);
                    break;
                case LogLevel.Info:
                    logEntry = InfoFormat(format_, arg0_, arg1_, arg2_);
                    break;
                case LogLevel.Warn:
                    logEntry = WarnFormat(format_, arg0_, arg1_, arg2_);
                    break;
                case LogLevel.Error:
                    logEntry = ErrorFormat(format_, arg0_, arg1_, arg2_);
                    break;
                case LogLevel.Fatal:
                    logEntry = FatalFormat(format_, arg0_, arg1_, arg2_);
                    break;
            }

            return logEntry;
        }

        /// <summary>
        /// Do nothing because we are using the log4net logging framework that is multi-threaded internally.
        /// </summary>
        public void StopLogThreadAsync()
        {
        }

        /// <summary>
        /// Returns true at once; maxWaitTimeInMs_ is not used.
        /// </summary>
        public bool StopLogThread(int maxWaitTimeInMs_ = -1)
        {
            return true;
        }
    }
}
