namespace Taldetec.Api.WinApi {
  using System;
  using System.Runtime.InteropServices;

  /// <summary>
  /// Windows Error Reporting of this process. Only where Windows is; elsewhere nothing is done.
  /// </summary>
  public static class Wer {
    /// <summary>
    /// Keeps Windows from showing its own crash dialog for this process: a fault report is only
    /// queued. True when the flag was set.
    /// </summary>
    public static bool DisableMicrosoftWer() {
      if (Environment.OSVersion.Platform != PlatformID.Win32NT) {
        return false;
      }

      bool result;
      try {
        result = WerSetFlags(EWerFlag.WER_FAULT_REPORTING_FLAG_QUEUE) == HResult.OK;
      }
      catch (EntryPointNotFoundException) {
        // Windows before Vista has no WerSetFlags.
        result = false;
      }
      return result;
    }

    [DllImport("kernel32.dll")]
    private static extern HResult WerSetFlags(EWerFlag dwFlags_);
  }
}
