namespace Taldetec.Api.Enums {
  /// <summary>
  /// None is 0, so a default value means no status.
  /// </summary>
  public enum StatusLevel {
    None = 0,
    Information,
    Warning,
    Error,
    FatalError,
    Success,

    // names the GUI library uses for the same levels
    Initialize = None,
    Waiting = Warning,
    Fatal = FatalError,
    Okay = Success,
    // names the device designs (006, 008) use for the same levels
    Info = Information,
    ERROR = Error,
  }
} //namespace Taldetec.Api.Enums
