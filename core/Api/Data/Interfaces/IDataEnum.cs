/*
 * Gives the enum Type and its default value, untyped; IDataEnum<TEnum> retypes the default.
 */
namespace Taldetec.Api.Data.Interfaces {
  using System;
  using System.Diagnostics.CodeAnalysis;

  public interface IDataEnum {
    Type EnumType { get; }
    System.Enum EnumDefaultValue { get; }
  }
} //namespace Taldetec.Api.Data.Interfaces
