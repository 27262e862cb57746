using System.Globalization;
using Microsoft.Win32;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Tools
{
    /// <summary>
    /// The program's values in the current user's registry, under
    /// Software\{ProgramBaseDirname}\{ProgramDataName} (the same names as the user's data folder).
    /// Under Mono, Microsoft.Win32.Registry is Mono's file-based registry.
    /// </summary>
    public static class AppRegistry
    {
        #region fields
        private const string LanguageValueName = "Language";
        #endregion fields

        #region properties
        private static string KeyPath
        {
            get { return @"Software\" + OemSettings.ProgramBaseDirname.Trim() + @"\" + OemSettings.ProgramDataName.Trim(); }
        }
        #endregion properties

        #region methods
        /// <summary>
        /// The stored language, or null when none is stored, the value names no culture or the
        /// registry cannot be read.
        /// </summary>
        public static CultureInfo GetLanguage()
        {
            CultureInfo language = null;
            try
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(KeyPath, false))
                {
                    string isoName = key != null ? key.GetValue(LanguageValueName) as string : null;
                    if (!string.IsNullOrWhiteSpace(isoName))
                    {
                        language = new CultureInfo(isoName.Trim(), false);
                    }
                }
            }
            catch (System.Exception)
            {
                language = null;
            }
            return language;
        }

        /// <summary>
        /// Stores the language (an ISO name such as "de-DE"); an empty name removes the stored one.
        /// </summary>
        public static void SaveLanguage(string isoName_)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyPath))
            {
                if (string.IsNullOrWhiteSpace(isoName_))
                {
                    key.DeleteValue(LanguageValueName, false);
                }
                else
                {
                    key.SetValue(LanguageValueName, isoName_.Trim(), RegistryValueKind.String);
                }
            }
        }
        #endregion methods
    }
}
