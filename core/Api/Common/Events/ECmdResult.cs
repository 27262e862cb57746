namespace Taldetec.Api.Common.Events
{
  /// <summary>
  /// Result of a command.
  /// </summary>
  public enum ECmdResult
  {
    /// <summary>
    /// Succeeded is zero, so a default-initialised result reads as success.
    /// </summary>
    Succeeded = 0,
    Failed = 1,
    Cancelled = 2,
  }
}
