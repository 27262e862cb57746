namespace Taldetec.Api.Data
{
  /// <summary>
  /// Mask Type.
  /// </summary>
  public enum EMaskType
  {
    /// <summary>
    /// Values are assigned in order from zero, so inserting an entry shifts all the entries after
    /// it.
    /// </summary>
    None = 0,
    DateTime,
    DateTimeAdvancingCaret,
    Numeric,
    RegEx,
    Regular,                // the standard type,
    Simple,
    Custom,

    // names the device plugins (029) use: digits only, the numeric mask
    Number = Numeric,
    Hashes = Numeric,
    // the name the module plugin (032) uses
    Numerical = Numeric,
  }
}
