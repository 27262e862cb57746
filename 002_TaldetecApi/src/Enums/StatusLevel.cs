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
  }
} //namespace Taldetec.Api.Enums
