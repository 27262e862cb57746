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
    Success
  }
} //namespace Taldetec.Api.Enums
