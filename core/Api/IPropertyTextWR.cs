namespace Taldetec.Api
{
  /// <summary>
  /// Interface to represent a read-write property Text.
  /// </summary>
  // --------------------------------------------------------------
  public interface IPropertyTextWR
  {
    /// <summary>
    /// Instance text.
    /// </summary>
    string Text { get; set; }
  }
}
