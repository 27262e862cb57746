/*
 * Holds the localized status texts for export results. The static constructor loads them once, and
 * SetNewLanguage reloads them.
 */
using Taldetec.Api.MultiLang;

namespace Taldetec.Export
{
  internal static class ExportLanguage
  {
    static ExportLanguage()
    {
      SetNewLanguage();
    }

    internal static string StatusTextExportSucceeded { get; private set; }

    internal static string StatusTextExportFailed { get; private set; }

    internal static string StatusTextExportCancelled { get; private set; }

    /// <summary>
    /// The properties keep their old texts until this is called again after a language change.
    /// </summary>
    internal static void SetNewLanguage()
    {
      StatusTextExportFailed = LocalizedStrings.ml_string(7001, "Export of device and consumption data failed!");
      StatusTextExportSucceeded = LocalizedStrings.ml_string(7002, "Device and consumption data have been exported successfully!");
      StatusTextExportCancelled = LocalizedStrings.ml_string(7003, "Export of device and consumption data have been cancelled!");
    }
  }
}
