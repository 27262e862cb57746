/*
 * Translates an enum value, given as an Enum or an int, to text.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

namespace Taldetec.Api.Data.Interfaces {
  public interface IDataEnumTranslate : IDataEnum {
    /// <summary>
    /// An omitted culture_ binds to null from this declaration.
    /// </summary>
    string GetTranslatedEnumText(Enum enumValue_, CultureInfo culture_ = null);
    string GetTranslatedEnumText(int iValue_, CultureInfo culture_ = null);
  }
} //namespace Taldetec.Api.Data.Interfaces
