namespace Taldetec.Api.Core
{
  /// <summary>
  /// Sort order.
  /// </summary>
  public enum ESortOrder : uint
  {
    /// <summary>
    /// Based on uint, so no negative value exists.
    /// </summary>
    None = 0,
    Ascending = 1,
    Descending = 2,
  }
}
