/*
 * Typed exclusion list: its List<TEnum> hides the inherited List<System.Enum> member, so an
 * implementer supplies both, one of them explicitly.
 */
namespace Taldetec.Api.Data.Interfaces {
  using System.Collections.Generic;

  public interface IDataEnumConverterExclude<TEnum> : IDataEnumConverterExclude, IDataEnum<TEnum> where TEnum : struct, System.IComparable, System.IConvertible, System.IFormattable {
    List<TEnum> EnumValuesToExclude { get; }
  }
} //namespace Taldetec.Api.Data.Interfaces
