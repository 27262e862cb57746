namespace Taldetec.Api.Language.Interfaces {
  using System.Collections.Generic;

  /// <summary>
  /// This Class provides functionalities to get a LanguageProvider from a plugin.
  /// </summary>
  public interface ILanguage {

    /// <summary>
    /// Converts between ISO language names and their native names.
    /// </summary>
    string GetNeutralNativeName(string isoName_);
    string GetIsoName(string nativeName_);

    IList<string> GetNeutralNativeNames();
  }
} //namespace Taldetec.Api.Language.Interfaces
