/*
 * Adds a TEnum overload; an enum argument passed through this interface selects it over the
 * inherited Enum one, since an identity conversion beats boxing.
 */
namespace Taldetec.Api.Data.Interfaces {
  using System.Diagnostics.CodeAnalysis;
  using System.Globalization;

  public interface IDataEnumTranslate<in TEnum> : IDataEnumTranslate, IDataEnum where TEnum : struct, System.IComparable, System.IConvertible, System.IFormattable {
    [SuppressMessage("Microsoft.Naming", "CA1720:IdentifiersShouldNotContainTypeNames", MessageId = "did")]
    string GetTranslatedEnumText(TEnum enumValue_, CultureInfo culture_ = null);
  }
} //namespace Taldetec.Api.Data.Interfaces
