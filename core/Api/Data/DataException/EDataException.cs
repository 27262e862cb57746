/*
 * Codes for why a data value failed its checks.
 */
namespace Taldetec.Api.Data.DataException
{
  /// <summary>
  /// Data exceptions.
  /// </summary>
  public enum EDataException
  {
    /// <summary>
    /// Zero is None, the code for no failed check.
    /// </summary>
    None                        = 0,
    ValueSmallerAsMinimum       = 1,
    ValueBiggerAsMaximum        = 2,
    ValueIsMandatory            = 3,
    NotEnoughtSymbolsForValue   = 4,
    TooManySymbolsForValue      = 5,
  }
}
