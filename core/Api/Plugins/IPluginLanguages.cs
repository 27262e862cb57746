namespace Taldetec.Api.Plugins {
  using System.Collections.Generic;
  using System.Diagnostics.CodeAnalysis;
  using System.Globalization;
  
  /// <summary>
  /// Languages a plug-in supports.
  /// </summary>
  public interface IPluginLanguages {
    /// <summary>
    /// Determines if the specified language is supported by the plugin.
    /// </summary>
    /// <param name="ci_">Culture code like "en-US".</param>
    /// <returns>Returns true if specified language is supported else false.</returns>
    bool IsLanguageSupported(CultureInfo ci_);

    /// <summary>
    /// Gets a collection of available AAP file languages (= external language resource files).
    /// </summary>
    /// <returns>Returns a list of string values that contain culture info strings like "en-US" of available AAP file languages.</returns>
    IList<CultureInfo> GetSupportedLanguages();
  }
}
