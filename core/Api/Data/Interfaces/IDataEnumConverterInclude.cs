/*
 * Non-generic list of enum values to keep in conversion.
 */
namespace Taldetec.Api.Data.Interfaces {
  using System;
  using System.Collections.Generic;

  public interface IDataEnumConverterInclude : IDataEnum {
    List<System.Enum> EnumValuesToInclude { get; }
  }
} //namespace Taldetec.Api.Data.Interfaces
