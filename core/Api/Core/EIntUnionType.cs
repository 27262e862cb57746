/*
 * Gives one bit to each integer width, so several widths can be combined into one uint value.
 */
using System;

namespace Taldetec.Api.Core
{
  /// <summary>
  /// Unions sets.
  /// </summary>
  //--------------------------------------------------------------
  public enum EIntUnionType : uint
  {
    /// <summary>
    /// Each later value is double the one before; for example Int16 | Int32 gives 0x0A.
    /// </summary>
    None          = 0,
    Int8          = 0x00000001,
    Int16         = 0x00000002,
    Int24         = 0x00000004,
    Int32         = 0x00000008,
    Int48         = 0x00000010,
    Int64         = 0x00000020,
  };
}
