namespace Taldetec.Api.Logging {
  using System;
  using System.Diagnostics.CodeAnalysis;

  /// <summary>
  /// Gives loggers and controls the threshold of one or all of them.
  /// </summary>
  public interface ILoggerFactory {

    event EventHandler<LogEntry> Logged;
    event EventHandler<LogEntry> LoggedAll;

    /// <summary>
    /// Logger for the given type; the overload without a type gives the general logger.
    /// </summary>
    ILogger GetLogger(Type type_);
    ILogger GetLogger();
    /// <summary>
    /// forRootLogger_ asks for the root logger threshold instead of the current one.
    /// </summary>
    LogLevel GetThreshold(bool forRootLogger_ = false);
    [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "Int32")]
    LogLevel SetThreshold(LogLevel threshold_, bool forAll_ = false);

    /// <summary>
    /// Flushes the log of a logger synchronously.
    /// </summary>
    /// <param name="logger_">to be flushed</param>
    void FlushLog(ILogger logger_);
    /// <summary>
    /// Flushes the log of all loggers synchronously.
    /// </summary>
    void FlushAllLog();

  } // interface ILoggerFactory
} //namespace Taldetec.Api.Logging
