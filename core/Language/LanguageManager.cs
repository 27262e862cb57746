/*
 * Tracks which UI cultures the application and its plugins support, and converts between ISO
 * culture names and native display names. When started through ISingletonInit, the manager scans
 * the installation folder's subdirectories and keeps each one whose name the MultiLangBase<ml>
 * instance resolves to a supported culture, adding en-GB as a fallback. That detected list backs
 * the instance IsSupportedLang and GetSupportedCultureByIsoName overloads, while GetIsoName and
 * GetNeutralNativeNames read the MultiLangBase<ml> list instead. Plugins report their language
 * lists through the UpdateSupportedLanguage event; these are stored per plugin id and queried by
 * IsSupportedByPlugin.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Taldetec.Api;
using Taldetec.Api.Common.Events;
using Taldetec.Api.Language.Interfaces;
using Taldetec.Api.Logging;
using Taldetec.Api.MultiLang;
using Taldetec.Api.Settings;

namespace Taldetec.Language
{
    using Exception = System.Exception;
    /// <summary>
    /// Lets callers ask whether one plugin declared support for a language, either by culture or by
    /// native display name.
    /// </summary>
    public interface ISupportedPluginLanguages
    {
        bool IsSupportedByPlugin(int pluginId, CultureInfo info);
        bool IsSupportedByPlugin(int pluginId, string nativeName);
    }

    public class LanguageManager : Singleton<LanguageManager>, ISingletonInit, ILanguage, IArchitecture, ISupportedPluginLanguages
    {
        /// <summary>
        /// Added at start-up when the detected list holds no culture whose Name equals this string
        /// exactly, with case sensitivity.
        /// </summary>
        private const string DefaultLanguage = "en-GB";
        /// <summary>
        /// Cultures found in the installation folder, unique by Name, filled once during
        /// ISingletonInit.InitInstance.
        /// </summary>
        private IList<CultureInfo> _availCultures = new List<CultureInfo>();
        /// <summary>
        /// Language lists reported by plugins, keyed by plugin id, with one entry per id.
        /// </summary>
        private readonly Dictionary<int, IList<CultureInfo>> _supportedCultures = new Dictionary<int, IList<CultureInfo>>();

        public LanguageManager()
        {
            SelfTestErrMsg = string.Empty;
        }

        /// <summary>
        /// Does nothing; the real start-up work is in the explicit ISingletonInit implementation
        /// below, which runs only when the call goes through that interface.
        /// </summary>
        public void InitInstance()
        {
        }

        void ISingletonInit.InitInstance()
        {
            DetectAvailableCultures();
            EventManager.UpdateSupportedLanguage += OnUpdateSupportedLanguages;
        }

        public string SelfTestErrMsg
        {
            get;
            private set;
        }

        /// <summary>
        /// Passes when detection found at least one culture; the logged count is -1 if the list is
        /// null.
        /// </summary>
        public bool SelfTest()
        {
            SelfTestErrMsg = string.Empty;
            bool rc = false;
            int cultureCount = -1;
            if(_availCultures != null)
            {
                cultureCount = _availCultures.Count;
            }
            if(cultureCount > 0)
            {
                rc = true;
            }
            Tracker.WriteToProtocol(MethodBase.GetCurrentMethod(), Tracker.ResultAsText(rc), string.Format("cultureCount = {0}", cultureCount));
            return rc;
        }

        string ILanguage.GetNeutralNativeName(string isoName_)
        {
            return GetNeutralNativeName(isoName_);
        }

        /// <summary>Gets the iso name of a known native name.</summary>
        public string GetIsoName(string nativeName_)
        {
            if(string.IsNullOrWhiteSpace(nativeName_))
            {
                return string.Empty;
            }
            string rc = string.Empty;
            // For example, a native name of English returns the Name of the first
            // MultiLangBase<ml> culture whose full or neutral native name matches, such as en-GB,
            // or an empty string when none matches.
            CultureInfo ci = GetSupportedCultureByNativeName(MultiLangBase<ml>.Inst.GetSupportedCultures(), nativeName_);
            if(ci != null)
            {
                rc = ci.Name;
            }
            return rc;
        }

        public IList<string> GetNeutralNativeNames()
        {
            IList<CultureInfo> culture = MultiLangBase<ml>.Inst.GetSupportedCultures();
            IList<string> rc = new List<string>();
            foreach(CultureInfo ci in culture)
            {
                string item = GetNeutralNativeName(ci);
                // Regions of one language share a neutral name, so en-GB and en-US add English
                // only once.
                if(!string.IsNullOrWhiteSpace(item) && !rc.Contains(item))
                {
                    rc.Add(item);
                }
            }
            return rc;
        }

        /// <summary>
        /// Gets a name for a culture, for displaying in native name
        /// </summary>
        public static string GetNeutralNativeName(string isoName_)
        {
            CultureInfo ci = MultiLangBase<ml>.Inst.GetSupportedCulture(isoName_);
            string rc = GetNeutralNativeName(ci);
            return rc;
        }

        /// <summary>
        /// Gets a name for a culture, for displaying in native name
        /// </summary>
        public static string GetNeutralNativeName(CultureInfo ci_)
        {
            if(null == ci_ || string.IsNullOrWhiteSpace(ci_.Name))
            {
                return string.Empty;
            }

            string rc;
            // A specific culture such as fr-FR is replaced by its parent, so fr-FR and fr-CA both
            // show the parent's native name.
            if(!ci_.IsNeutralCulture)
            {
                rc = ci_.Parent.NativeName;
            }
            else
            {
                rc = ci_.NativeName;
            }
            // Only the first character comes from the upper-cased copy, using the culture's own
            // casing rules, so français becomes Français while the rest keeps its original case.
            string first = rc.ToUpper(ci_);
            rc = first.Substring(0,1) + rc.Substring(1);
            return rc;
        }

        public static CultureInfo GetSupportedCultureByNativeName(IList<CultureInfo> supportedCultures_, string nativeName_)
        {
            if(null == supportedCultures_ || string.IsNullOrWhiteSpace(nativeName_))
            {
                return null;
            }

            CultureInfo rc = null;
            foreach(CultureInfo ci in supportedCultures_)
            {
                string name = ci.NativeName;
                // Each culture's own CompareInfo is used with case ignored; the full native name,
                // such as English (United Kingdom), is tried first, then the capitalised neutral
                // name, such as English, and the first culture in list order that matches either
                // wins.
                if(0 == ci.CompareInfo.Compare(name, nativeName_, CompareOptions.IgnoreCase))
                {
                    rc = ci;
                    break;
                }
                name = GetNeutralNativeName(ci);
                if(0 == ci.CompareInfo.Compare(name, nativeName_, CompareOptions.IgnoreCase))
                {
                    rc = ci;
                    break;
                }
            }
            return rc;
        }

        /// <summary>
        /// Looks for an exact name match in the whole list first, then checks each culture in turn
        /// against the ISO language codes, then (when not exact) the parent, so an exact match
        /// wins wherever it stands: "en-US" against [en-GB, en-US] returns en-US.
        /// </summary>
        public static CultureInfo GetSupportedCultureByIsoName(IList<CultureInfo> supportedCultures_, string isoName_, bool onlyExactMatch_)
        {
            if(null == supportedCultures_ || string.IsNullOrWhiteSpace(isoName_))
            {
                return null;
            }

            // Remove leading and trailing whitespaces.
            isoName_ = isoName_.Trim();

            CultureInfo rc = supportedCultures_.FirstOrDefault(ci_ => 0 == ci_.CompareInfo.Compare(ci_.Name, isoName_, CompareOptions.IgnoreCase));
            if(null != rc)
            {
                return rc;
            }
            // With onlyExactMatch_ false, en-AU against [en-GB, en-US] finds no exact name, so the
            // input is cut to en and matches en-GB by its two-letter code. With true, en-AU stays
            // whole and fails the en and eng codes, so null is returned, though a bare en or eng
            // still matches en-GB.
            foreach(CultureInfo ci in supportedCultures_)
            {
                string name = isoName_;
                if(0 == ci.CompareInfo.Compare(ci.Name, name, CompareOptions.IgnoreCase))
                {
                    rc = ci;
                    break;
                }
                if(!onlyExactMatch_)
                {
                    // Check if only language is defined.
                    int index = name.IndexOf('-');
                    // Keeps only the part before the first hyphen, so zh-Hant-TW becomes zh.
                    if(index >= 0)
                    {
                        name = name.Remove(index);
                    }
                }
                if(0 == ci.CompareInfo.Compare(ci.TwoLetterISOLanguageName, name, CompareOptions.IgnoreCase) ||
                   0 == ci.CompareInfo.Compare(ci.ThreeLetterISOLanguageName, name, CompareOptions.IgnoreCase))
                {
                    rc = ci;
                    break;
                }
                if(!onlyExactMatch_)
                {
                    // The parent is checked by name and by both ISO codes, so a culture whose
                    // parent is the requested language is accepted.
                    if(0 == ci.Parent.CompareInfo.Compare(ci.Parent.Name, name, CompareOptions.IgnoreCase) ||
                       0 == ci.Parent.CompareInfo.Compare(ci.Parent.TwoLetterISOLanguageName, name, CompareOptions.IgnoreCase) ||
                       0 == ci.Parent.CompareInfo.Compare(ci.Parent.ThreeLetterISOLanguageName, name, CompareOptions.IgnoreCase))
                    {
                        rc = ci;
                        break;
                    }
                }
            }
            return rc;
        }

        public CultureInfo GetSupportedCultureByIsoName(string isoName_, bool onlyExactMatch_)
        {
            CultureInfo rc = null;
            // Searches only the cultures detected in the installation folder.
            rc = GetSupportedCultureByIsoName(_availCultures, isoName_, onlyExactMatch_);
            return rc;
        }

        private void DetectAvailableCultures()
        {
            try
            {
                // Retrieve all supported cultures from the installed resources.
                string resourcePath = Singleton<FolderManager>.Inst.InstallationPath;
                DirectoryInfo dirInfo = new DirectoryInfo(resourcePath);
                foreach(DirectoryInfo directory in dirInfo.GetDirectories("*.*", SearchOption.TopDirectoryOnly))
                {
                    string isoName = directory.Name;
                    SetCultureIfValid(isoName);
                }

                // en-GB is added only when it is missing after the scan and only if
                // MultiLangBase<ml> resolves it, so the list can still end up empty.
                if((null == _availCultures) || (0 == _availCultures.Count) ||
                   (null == _availCultures.FirstOrDefault(ci_ => ci_.Name.Equals(DefaultLanguage))))
                {
                    SetCultureIfValid(DefaultLanguage);
                }
            }
            catch(Exception exc)
            {
                // A failure during the scan is logged and not rethrown, leaving whatever cultures
                // were added before it.
                Tracker.WriteToProtocol(MethodBase.GetCurrentMethod(), exc);
            }
        }

        private void SetCultureIfValid(string name_)
        {
            CultureInfo language = MultiLangBase<ml>.Inst.GetSupportedCulture(name_);
            if(null == language)
            {
                // Only names shaped like a culture code, two characters such as de or five with a
                // hyphen such as de-AT, are logged as unsupported; other folder names such as bin
                // are skipped silently.
                if(2 == name_.Length ||
                   (5 == name_.Length && name_.Contains('-')))
                {
                    string text = string.Format("Language '{0}' is not supported", name_);
                    Tracker.WriteToProtocol(MethodBase.GetCurrentMethod(), text, "");
                }
            }
            else
            {
                if(null == _availCultures)
                {
                    _availCultures = new List<CultureInfo>();
                }

                // Cultures are kept unique by an ordinal Name comparison, so a folder and the
                // default fallback cannot add en-GB twice.
                CultureInfo ci = _availCultures.FirstOrDefault(ci_ => ci_.Name.Equals(language.Name));
                if(null == ci)
                {
                    _availCultures.Add(language);
                }
            }
        }

        public static bool IsSupportedLang(IList<CultureInfo> supportedCultures_, CultureInfo cultureInfo_)
        {
            if(null == supportedCultures_ || null == cultureInfo_)
            {
                return false;
            }

            // Matches on the three-letter language code only, so any region counts: de-AT is
            // supported when the list holds de-DE.
            CultureInfo ci = supportedCultures_.FirstOrDefault(ci_ => 0 == ci_.CompareInfo.Compare(ci_.ThreeLetterISOLanguageName, cultureInfo_.ThreeLetterISOLanguageName));
            return ci != null;
        }

        public bool IsSupportedLang(CultureInfo cultureInfo_)
        {
            bool rc = IsSupportedLang(_availCultures, cultureInfo_);
            return rc;
        }

        public static bool IsSupportedLang(IList<CultureInfo> supportedCultures_, string nativeName_)
        {
            if(null == supportedCultures_ || string.IsNullOrWhiteSpace(nativeName_))
            {
                return false;
            }

            // Counts as supported when a culture matches by full or neutral native name, using the
            // same rules as GetSupportedCultureByNativeName.
            CultureInfo cultureInfo = GetSupportedCultureByNativeName(supportedCultures_, nativeName_);
            return cultureInfo != null;
        }

        public bool IsSupportedLang(string nativeName_)
        {
            bool rc = IsSupportedLang(_availCultures, nativeName_);
            return rc;
        }

        private void OnUpdateSupportedLanguages(object sender_, SupportedLanguageEventArgs evArgs_)
        {
            // Stores the plugin's list under its id; Dictionary.Add throws ArgumentException if
            // that id was stored before.
            _supportedCultures.Add(evArgs_.PluginId, evArgs_.Languages);
        }

        /// <summary>
        /// Implemented explicitly, so this overload is reachable only through
        /// ISupportedPluginLanguages; a null culture or unknown plugin id gives false, otherwise
        /// the three-letter code check of IsSupportedLang applies.
        /// </summary>
        bool ISupportedPluginLanguages.IsSupportedByPlugin(int pluginId_, CultureInfo cultureInfo_)
        {
            if(null == cultureInfo_)
            {
                return false;
            }

            if(_supportedCultures.ContainsKey(pluginId_))
            {
                return IsSupportedLang(_supportedCultures[pluginId_], cultureInfo_);
            }
            return false;
        }

        public bool IsSupportedByPlugin(int pluginId_, string nativeName_)
        {
            if(string.IsNullOrWhiteSpace(nativeName_))
            {
                return false;
            }

            // Plugins that never raised the event are treated as supporting no language.
            if(_supportedCultures.ContainsKey(pluginId_))
            {
                return IsSupportedLang(_supportedCultures[pluginId_], nativeName_);
            }
            return false;
        }
    }
}
