/*
 * Turns error codes, given as an Enum or as a 64-bit unsigned or signed number, into translated
 * text: several lines together with their count, or a single status text.
 */
namespace Taldetec.Api.Data.Interfaces {
  using System;
  using System.Globalization;

  public interface IErrCodeTranslator {
    /// <summary>
    /// numLines_ returns how many lines the text holds.
    /// </summary>
    string GetTranslatedTextLines(Enum enumValues_, out int numLines_, CultureInfo culture_ = null);
    string GetTranslatedTextLines(ulong ui64ErrCodes_, out int numLines_, CultureInfo culture_ = null);
    string GetTranslatedTextLines(long i64ErrCodes_, out int numLines_, CultureInfo culture_ = null);

    string GetTranslatedStatusText(Enum enumErrCodes_, CultureInfo culture_ = null);
    string GetTranslatedStatusText(ulong ui64ErrCodes_, CultureInfo culture_ = null);
    string GetTranslatedStatusText(long i64ErrCodes_, CultureInfo culture_ = null);
  }
} //namespace Taldetec.Api.Data.Interfaces
