/*
 * Text lookup by id with optional default text, and switching of the UI culture.
 */
namespace Taldetec.Api.MultiLang {
  using System.Globalization;

  public interface IMultiLangBase {
    string GetText(int id_, string defaultText_ = null);
    CultureInfo SetUiCulture(CultureInfo ci_);
  }
}
