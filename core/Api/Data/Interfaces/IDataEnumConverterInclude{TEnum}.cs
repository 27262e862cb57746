/*
 * Typed inclusion list: its List<TEnum> hides the inherited List<System.Enum> member, so an
 * implementer supplies both, one of them explicitly.
 */
namespace Taldetec.Api.Data.Interfaces {
  using System.Collections.Generic;

  public interface IDataEnumConverterInclude<TEnum> : IDataEnumConverterInclude, IDataEnum<TEnum> where TEnum : struct, System.IComparable, System.IConvertible, System.IFormattable {
    List<TEnum> EnumValuesToInclude { get; }
  }
} //namespace Taldetec.Api.Data.Interfaces
