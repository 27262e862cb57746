/*
 * Non-generic list of enum values to leave out of conversion.
 */
namespace Taldetec.Api.Data.Interfaces {
  using System;
  using System.Collections.Generic;

  public interface IDataEnumConverterExclude : IDataEnum {
    List<System.Enum> EnumValuesToExclude { get; }
  }
} //namespace Taldetec.Api.Data.Interfaces
