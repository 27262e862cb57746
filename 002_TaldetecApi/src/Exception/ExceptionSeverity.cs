namespace Taldetec.Api.Exception {
  /// <summary>
  /// Ordered from lowest to highest; CriticalExit is the most severe.
  /// </summary>
  public enum ExceptionSeverity {
    None = 0,
    Warning,
    Error,
    Critical,
    CriticalExit
  }
} //namespace Taldetec.Api.Exception
