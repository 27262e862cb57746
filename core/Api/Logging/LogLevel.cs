namespace Taldetec.Api.Logging {
  /// <summary>
  /// Log event threshold level.
  /// </summary>
  /// <remarks>
  /// Only these log events are recorded that corresponds the specified threshold level.
  /// </remarks>
  public enum LogLevel : uint {
    /// <summary>
    /// No log event recorded.
    /// </summary>
    None  = 0,
    /// <summary>
    /// Debug events are recorded.
    /// </summary>
    Debug = 0x00000001,
    /// <summary>
    /// Information events are recorded.
    /// </summary>
    Info = 0x00000002,
    /// <summary>
    /// Warning events are recorded.
    /// </summary>
    Warn = 0x00000004,
    /// <summary>
    /// Error events are recorded.
    /// </summary>
    Error = 0x00000008,
    /// <summary>
    /// Fatal error events are recorded.
    /// </summary>
    Fatal = 0x00000010,
    /// <summary>
    /// All events are recorded.
    /// </summary>
    All = 0x0000001F,
  }
}
