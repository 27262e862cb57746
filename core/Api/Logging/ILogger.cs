namespace Taldetec.Api.Logging {
  using System;

  /// <summary>
  /// Taldetec logger class.
  /// </summary>
  /// <remarks>
  /// The provided methods can be used for logging specified events.
  /// </remarks>
  public interface ILogger {
    /// <summary>
    /// Occurred when a log event is raised.
    /// </summary>
    /// <remarks>
    /// The event is relevant to the specified log event threshold.
    /// </remarks>
    event EventHandler<LogEntry> Logged;
    /// <summary>
    /// Occurred when a log event is raised.
    /// </summary>
    /// <remarks>
    /// All events are raised independent of the specified threshold.
    /// </remarks>
    event EventHandler<LogEntry> LoggedAll;

    /// <summary>
    /// Each of these tells whether its level passes the current threshold, so callers can skip
    /// building costly messages.
    /// </summary>
    bool IsDebugEnabled { get; }
    bool IsInfoEnabled { get; }
    bool IsWarnEnabled { get; }
    bool IsErrorEnabled { get; }
    bool IsFatalEnabled { get; }

    bool IsLevelEnabled(LogLevel level_);

    /// <summary>
    /// Each level has four forms: message with optional exception, format with args, format with
    /// provider, and up to three args without an array.
    /// </summary>
    LogEntry Debug(object message_, Exception exc_ = null);
    LogEntry DebugFormat(string format_, params object[] args_);
    LogEntry DebugFormat(IFormatProvider provider_, string format_, params object[] args_);
    LogEntry DebugFormat(string format_, Object arg0_, Object arg1_ = null, object arg2_ = null);

    LogEntry Info(object message_, Exception exception_ = null);
    LogEntry InfoFormat(string format_, params object[] args_);
    LogEntry InfoFormat(IFormatProvider provider_, string format_, params object[] args_);
    LogEntry InfoFormat(string format_, Object arg0_, Object arg1_ = null, object arg2_ = null);

    LogEntry Warn(object message_, Exception exc_ = null);
    LogEntry WarnFormat(string format_, params object[] args_);
    LogEntry WarnFormat(IFormatProvider provider_, string format_, params object[] args_);
    LogEntry WarnFormat(string format_, Object arg0_, Object arg1_ = null, object arg2_ = null);

    LogEntry Error(object message_, Exception exc_ = null);
    LogEntry ErrorFormat(string format_, params object[] args_);
    LogEntry ErrorFormat(IFormatProvider provider_, string format_, params object[] args_);
    LogEntry ErrorFormat(string format_, Object arg0_, Object arg1_ = null, object arg2_ = null);

    LogEntry Fatal(object message_, Exception exc_ = null);
    LogEntry FatalFormat(string format_, params object[] args_);
    LogEntry FatalFormat(IFormatProvider provider_, string format_, params object[] args_);
    LogEntry FatalFormat(string format_, Object arg0_, Object arg1_ = null, object arg2_ = null);

    /// <summary>
    /// Always writes regardless of the threshold.
    /// </summary>
    LogEntry Always(object message_, Exception exc_ = null);
    LogEntry AlwaysFormat(string format_, params object[] args_);
    LogEntry AlwaysFormat(IFormatProvider provider_, string format_, params object[] args_);
    LogEntry AlwaysFormat(string format_, Object arg0_, Object arg1_ = null, object arg2_ = null);

    /// <summary>
    /// Generic forms that take the level as a parameter; LogLevel is a flag enum, so All (0x1F)
    /// combines every level.
    /// </summary>
    LogEntry Log(LogEntry logEntry_);
    LogEntry Log(LogLevel level_, object message_, Exception exc_ = null);
    LogEntry LogFormat(LogLevel level_, string format_, params object[] args_);
    LogEntry LogFormat(LogLevel level_, IFormatProvider provider_, string format_, params object[] args_);
    LogEntry LogFormat(LogLevel level_, string format_, Object arg0_, Object arg1_ = null, object arg2_ = null);

    /// <summary>
    /// Flushes the log synchronously.
    /// </summary>
    void FlushLog();
    /// <summary>
    /// Stops the log thread asynchronously.
    /// </summary>
    void StopLogThreadAsync();
    /// <summary>
    /// Stops the log thread.
    /// </summary>
    /// <param name="maxWaitTimeInMs_">Max wait time in milliseconds.</param>
    /// <returns>Returns whether the log thread was stopped (true) or not (false).</returns>
    bool StopLogThread(int maxWaitTimeInMs_ = -1);
  } // interface ILogger
} //namespace Taldetec.Api.Logging
