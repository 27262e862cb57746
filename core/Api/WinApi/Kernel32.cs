namespace Taldetec.Api.WinApi
{
    using System;
    using System.Globalization;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The kernel32 calls of the program. They reach kernel32 only where Windows is; elsewhere
    /// (Mono) they return null, which the callers take as "use the current UI culture".
    /// </summary>
    public static class Kernel32
    {
        #region methods
        [DllImport("kernel32.dll", EntryPoint = "GetUserDefaultUILanguage")]
        private static extern ushort GetUserDefaultUILanguageWin();

        /// <summary>
        /// The UI language the Windows user started with; null off Windows or when Windows names
        /// a language .NET does not know.
        /// </summary>
        public static CultureInfo GetUserDefaultUILanguage()
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                return null;
            }

            try
            {
                return new CultureInfo(GetUserDefaultUILanguageWin());
            }
            catch (CultureNotFoundException)
            {
                return null;
            }
        }
        #endregion
    }
}
