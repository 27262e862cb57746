namespace Taldetec.Api.Exception {
  /// <summary>
  /// Ordered from lowest to highest; CriticalExit is the most severe.
  /// </summary>
  public enum ExceptionSeverity {
    None = 0,
    Warning,
    Error,
    Critical,
    CriticalExit,

    // names the exception form uses for the same severities
    CriticalError = Critical,
    AbortException = CriticalExit,
  }
} //namespace Taldetec.Api.Exception
