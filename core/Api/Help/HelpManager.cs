/*
 * Finds a compiled help (.chm) file for the current UI culture and opens it with the Windows Forms
 * help viewer, or shows an error box when no file is found. Each public Show method resolves a
 * file name, either the main name in HelpFile or a plugin name passed in. The name then goes
 * through GetHelpFilename, which tries a chain of culture suffixes, then through each directory in
 * HelpFileDirNames, and finally into FindFile, which searches the directory tree on disk.
 * InitInstance fills both search directories from Application.StartupPath. Until it runs they are
 * null, and FindFile then falls back to the startup path itself.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Taldetec.Api.Logging;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Help
{
    using Exception = System.Exception;
    public class HelpManager : Singleton<HelpManager>, ISingletonInit
    {
        private readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(HelpManager));

        /// <summary>
        /// Placeholder 0 is the base name and 1 the culture tag: "Q_suite" with "de-DE" gives
        /// "Q_suite_de-DE.chm".
        /// </summary>
        private const string HelpFileNameFormat = "{0}_{1}.chm";

        /// <summary>
        /// Base name only, with no directory, extension or culture suffix; the culture suffix and
        /// ".chm" are added during lookup.
        /// </summary>
        private string _helpFile = "Q_suite";
        private string _helpPath;
        private string _helpPathPlugins;

        public string HelpFile
        {
            get { return this._helpFile; }
            // The setter keeps only the bare base name, so "C:\docs\Manual.chm" is stored as
            // "Manual". A null or empty value becomes the empty string, and lookups then search
            // for names such as "_de-DE.chm".
            set
            {
                if (!String.IsNullOrEmpty(value))
                {
                   this._helpFile = Path.GetFileNameWithoutExtension(value);
                }
                else
                {
                    this._helpFile = string.Empty;
                }
            }
        }

        /// <summary>
        /// A new array is built on every call, and its order sets precedence: the main path is
        /// searched before the plugin path. After InitInstance both hold the same directory, so it
        /// is searched twice when nothing is found.
        /// </summary>
        public string[] HelpFileDirNames { get { return new[] {this._helpPath, this._helpPathPlugins}; } }

        /// <summary>
        /// Runs the full culture and directory search on every read, and returns an empty string
        /// rather than null when nothing matches.
        /// </summary>
        public string HelpFileFullname
        {
            get
            {
                string filename = GetHelpFilename(HelpFileDirNames, this.HelpFile);
                return filename ?? string.Empty;
            }
        }

        void ISingletonInit.InitInstance()
        {
            // Combining with an empty string leaves StartupPath unchanged.
            this._helpPath = Path.Combine(Application.StartupPath, string.Empty);
            this._helpPathPlugins = this._helpPath;
        }

        /// <summary>
        /// Opens the file at its default topic, then shows the table of contents.
        /// </summary>
        public void ShowHelpTopic()
        {
            string helpFilename = this.HelpFileFullname;

            // The path is checked on disk again before being handed to the viewer, the same
            // pattern every Show method uses.
            if (!string.IsNullOrEmpty(helpFilename) && File.Exists(helpFilename))
            {
                System.Windows.Forms.Help.ShowHelp(null, helpFilename, HelpNavigator.Topic);
                System.Windows.Forms.Help.ShowHelp(null, helpFilename, HelpNavigator.TableOfContents);
            }
            else
            {
                string item = Path.GetFileName(helpFilename);
                ShowHelpNotFoundError(item);
            }
        }

        public void ShowHelpIndex()
        {
             string helpFilename = this.HelpFileFullname;

            if (!string.IsNullOrEmpty(helpFilename) && File.Exists(helpFilename))
            {
                System.Windows.Forms.Help.ShowHelp(null, helpFilename, HelpNavigator.Topic);
                System.Windows.Forms.Help.ShowHelp(null, helpFilename, HelpNavigator.Index, String.Empty);
            }
            else
            {
                ShowHelpNotFoundError(HelpFile);
            }
        }

        public void ShowHelpSearch()
        {
            string helpFilename = this.HelpFileFullname;

            if (!string.IsNullOrEmpty(helpFilename) && File.Exists(helpFilename))
            {
                System.Windows.Forms.Help.ShowHelp(null, helpFilename, HelpNavigator.Topic);
                System.Windows.Forms.Help.ShowHelp(null, helpFilename, HelpNavigator.Find, String.Empty);
            }
            else
            {
                ShowHelpNotFoundError(HelpFile);
            }
        }

        /// <summary>
        /// This overload looks up jumpAddress_ as a keyword in the index, whereas the parameterless
        /// ShowHelpIndex opens the index with an empty keyword.
        /// </summary>
        public void ShowHelpIndex(String jumpAddress_)
        {
             string helpFilename = this.HelpFileFullname;
          
            if (!String.IsNullOrEmpty(helpFilename) && File.Exists(helpFilename))
            {
                System.Windows.Forms.Help.ShowHelp(null, helpFilename, HelpNavigator.TableOfContents);
                System.Windows.Forms.Help.ShowHelp(null, helpFilename, HelpNavigator.KeywordIndex, jumpAddress_);
            }
            else
            {
                ShowHelpNotFoundError(HelpFile);
            }
        }

        /// <summary>
        /// Shows the table of contents first, then navigates to the topic whose id is given in
        /// jumpAddress_.
        /// </summary>
        public void ShowHelpJumpTo(String jumpAddress_)
        {
            string helpFilename = this.HelpFileFullname;

            if (!String.IsNullOrEmpty(helpFilename) && File.Exists(helpFilename))
            {
                System.Windows.Forms.Help.ShowHelp(null, helpFilename, HelpNavigator.TableOfContents);
                System.Windows.Forms.Help.ShowHelp(null, helpFilename, HelpNavigator.TopicId, jumpAddress_);
            }
            else
            {
                ShowHelpNotFoundError(HelpFile);
            }
        }

        /// <summary>
        /// The plugin variants return silently on a null or empty argument, with no error box.
        /// Otherwise they reduce the argument to its base name, so "Plugin.chm" and "Plugin" find
        /// the same culture-specific file, and they search the same directories as the main help.
        /// </summary>
        public void ShowPluginHelpTopic(String helpFilePlugin_)
        {
            if (String.IsNullOrEmpty(helpFilePlugin_)) return;

            string helpBasename = Path.GetFileNameWithoutExtension(helpFilePlugin_);

            string helpFilename = GetHelpFilename(HelpFileDirNames, helpBasename);

            if (!String.IsNullOrEmpty(helpFilename) && File.Exists(helpFilename))
            {
                System.Windows.Forms.Help.ShowHelp(null, helpFilename, HelpNavigator.Topic);
            }
            else
            {
                ShowHelpNotFoundError(helpBasename);
            }
        }

        public void ShowPluginHelpIndex(String helpFilePlugin_)
        {
            if (String.IsNullOrEmpty(helpFilePlugin_)) return;

            string helpBasename = Path.GetFileNameWithoutExtension(helpFilePlugin_);

            string helpFilename = GetHelpFilename(HelpFileDirNames, helpBasename);

            if (!String.IsNullOrEmpty(helpFilename) && File.Exists(helpFilename))
            {
                System.Windows.Forms.Help.ShowHelp(null, helpFilename, HelpNavigator.Index, String.Empty);
            }
            else
            {
                ShowHelpNotFoundError(helpBasename);
            }
        }

        public void ShowPluginHelpSearch(String helpFilePlugin_)
        {
            if (String.IsNullOrEmpty(helpFilePlugin_)) return;

            string helpBasename = Path.GetFileNameWithoutExtension(helpFilePlugin_);

            string helpFilename = GetHelpFilename(HelpFileDirNames, helpBasename);

            if (!String.IsNullOrEmpty(helpFilename) && File.Exists(helpFilename))
            {
                System.Windows.Forms.Help.ShowHelp(null, helpFilename, HelpNavigator.Find, String.Empty);
            }
            else
            {
                ShowHelpNotFoundError(helpBasename);
            }
        }

        /// <summary>
        /// Unlike ShowHelpIndex(string), which uses KeywordIndex, this passes jumpAddress_ to
        /// HelpNavigator.Index.
        /// </summary>
        public void ShowPluginHelpIndex(String jumpAddress_, String helpFilePlugin_)
        {
            if (String.IsNullOrEmpty(helpFilePlugin_)) return;

            string helpBasename = Path.GetFileNameWithoutExtension(helpFilePlugin_);

            string helpFilename = GetHelpFilename(HelpFileDirNames, helpBasename);

            if (!String.IsNullOrEmpty(helpFilename) && File.Exists(helpFilename))
            {
                System.Windows.Forms.Help.ShowHelp(null, helpFilename, HelpNavigator.Index, jumpAddress_);
            }
            else
            {
                ShowHelpNotFoundError(helpBasename);
            }
        }

        public void ShowPluginHelpJumpTo(String jumpAddress_, String helpFilePlugin_)
        {
            if (String.IsNullOrEmpty(helpFilePlugin_)) return;

            string helpBasename = Path.GetFileNameWithoutExtension(helpFilePlugin_);

            string helpFilename = GetHelpFilename(HelpFileDirNames, helpBasename);

            if (!String.IsNullOrEmpty(helpFilename) && File.Exists(helpFilename))
            {
                System.Windows.Forms.Help.ShowHelp(null, helpFilename, HelpNavigator.TableOfContents);
                System.Windows.Forms.Help.ShowHelp(null, helpFilename, HelpNavigator.TopicId, jumpAddress_);
            }
            else
            {
                ShowHelpNotFoundError(helpBasename);
            }
        }

        /// <summary>
        /// Returns the full path of the first file matching fileName_ under basePath_, or null. All
        /// expected I/O problems are logged as warnings or info rather than thrown; only an empty
        /// fileName_ throws. An empty basePath_ means the startup directory.
        /// </summary>
        private string FindFile(string basePath_, string fileName_, bool withSubdirs_ = true)
        {
            if (String.IsNullOrEmpty(fileName_)) throw new ArgumentNullException("fileName_");

            if (String.IsNullOrEmpty(basePath_)) basePath_ = Application.StartupPath;

            FileInfo fi = null;
            try
            {
                // This first probe rejects a basePath_ that names an existing file rather than a
                // directory.
                fi = new FileInfo(basePath_);
                if (fi.Exists)
                {
                    this._log.WarnFormat("Verzeichnisname '{0}' ist eine Datei!", fi.FullName);
                    fi = null;
                }
            }
            catch (System.Security.SecurityException se)
            {
                this._log.Warn(String.Format("Kein Zugriff auf Verzeichnis '{0}'!", basePath_), se);
                fi = null;
            }
            catch (PathTooLongException pet)
            {
                this._log.Warn(String.Format("Verzeichnisangabe '{0}' ist zu lang!", basePath_), pet);
                fi = null;
            }
            catch (UnauthorizedAccessException uae)
            {
                this._log.Warn(String.Format("Verzeichnisangabe '{0}' ist eine Datei, auf die kein Zugriff möglich ist!", basePath_), uae);
                fi = null;
            }
            
            // Exceptions not caught above, such as a malformed path, propagate to the caller.
            if (fi == null) return null;

            DirectoryInfo startDirInfo = null;

            try
            {
                // This second probe requires basePath_ to be an existing directory; a missing one
                // is logged at info level only.
                startDirInfo = new DirectoryInfo(basePath_);
                if (!startDirInfo.Exists)
                {
                    this._log.InfoFormat("Verzeichnis '{0}' existiert nicht!", basePath_);
                    startDirInfo = null;
                }
            }
            catch (System.Security.SecurityException se)
            {
                this._log.Warn(String.Format("Kein Zugriff auf Verzeichnis '{0}'!", basePath_), se);
                startDirInfo = null;
            }
            catch (PathTooLongException pet)
            {
                this._log.Warn(String.Format("Verzeichnisangabe '{0}' ist zu lang!", basePath_), pet);
                startDirInfo = null;
            }

            if (startDirInfo == null) return null;

            // ensure absolute path
            startDirInfo = new DirectoryInfo(startDirInfo.FullName);

            // Null means no match, matching the contract of the GetHelpFilename overloads.
            string resultName=null;

            try
            {
                SearchOption searchOpt_ = SearchOption.TopDirectoryOnly;
                if (withSubdirs_)
                {
                    searchOpt_ = SearchOption.AllDirectories;
                }

                // fileName_ acts as a search pattern. With subdirectories the file system's
                // enumeration order decides which match is returned when several folders hold the
                // same name. Enumeration is lazy, so access errors surface in ElementAtOrDefault
                // and land in the general catch.
                var fileInfos = startDirInfo.EnumerateFiles(fileName_, searchOpt_);
                fi = fileInfos.ElementAtOrDefault(0);
                if (fi != null)
                {
                    resultName = fi.FullName;
                }
            }
            catch (Exception e)
            {
                this._log.Warn(String.Format("Durchsuchen des Verzeichnis '{0}' nach '{1}' ist fehlgeschlagen", startDirInfo.FullName, fileName_), e);
                resultName = null;
            }

            return resultName;
        }

        /// <summary>
        /// Tries up to three suffixes in order and stops at the first hit. For "de-DE" with base
        /// "Q_suite" it tries "Q_suite_de-DE.chm", then "Q_suite_DE.chm", then "Q_suite_de.chm".
        /// For a neutral culture such as "de" only the last form is tried.
        /// </summary>
        private string GetHelpFilename(String[] dirNames_, String fileName_, bool withSubDirs_ = true)
        {
            CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentUICulture;

            string culture;
            string foundHelpFile = null;

            if (!ci.IsNeutralCulture)
            {
                culture = ci.Name;  //example: "de-DE"

                foundHelpFile = GetHelpFilename(dirNames_, fileName_, culture, withSubDirs_);

                // The Length check keeps Substring(3, 2) from running on names without a region
                // part.
                if (String.IsNullOrEmpty(foundHelpFile) && culture.Length > 3)
                {
                    culture= culture.Substring(3, 2); //example: "de-DE" --> "DE"

                    foundHelpFile = GetHelpFilename(dirNames_, fileName_, culture, withSubDirs_);
                }
            }

            if (String.IsNullOrEmpty(foundHelpFile))
            {
                culture = ci.TwoLetterISOLanguageName;

                foundHelpFile = GetHelpFilename(dirNames_, fileName_, culture, withSubDirs_);
            }
            
            return foundHelpFile;
        }

        /// <summary>
        /// Versuche die Hilfe-Datei in den angegebenen Directories zu finden.
        /// </summary>
        private string GetHelpFilename(IEnumerable<string> dirNames_, string fileName_, string lang_, bool withSubDirs_ = true)
        {
            string helpFilename=null;

            foreach (string dirname in dirNames_)
            {
                helpFilename = GetHelpFilename(dirname, fileName_, lang_, withSubDirs_);

                if (!string.IsNullOrEmpty(helpFilename)) break; //found it 
            }

            if (string.IsNullOrEmpty(helpFilename))
            {
                helpFilename = null;
            }

            return helpFilename;

        }

        /// <summary>
        /// Ermittle den Dateiname für Hilfe in der Sprache lang_ im Verzeichnis dirName_.
        /// </summary>
        private string GetHelpFilename(string dirName_, string fileName_, string lang_, bool withSubDirs_ = true)
        {
            // The name is built from a fixed format, so it is never empty even when fileName_ or
            // lang_ is, and the ArgumentNullException in FindFile does not fire from here.
            string tmpFilename = String.Format(HelpFileNameFormat, fileName_, lang_);

            return FindFile(dirName_, tmpFilename, withSubDirs_);
        }


        /// <summary>
        /// Strips any extension so the message shows only the base name. Callers pass either a file
        /// name from a full path or a bare base name.
        /// </summary>
        private void ShowHelpNotFoundError(String helpFilename_)
        {
            if (Path.HasExtension(helpFilename_))
            {
                helpFilename_=Path.GetFileNameWithoutExtension(helpFilename_);
            }

            string errorText = ml.ml_string(95, "Help file '{0}' not found!");

            // With the default text, an empty name removes the quoted placeholder and collapses
            // the doubled space, so the message reads "Help file not found!" instead of showing
            // empty quotes.
            if (String.IsNullOrEmpty(helpFilename_))
            {
                errorText = errorText.Replace("'{0}'", string.Empty).Replace("{0}", string.Empty).Replace("  ", " ");
            }
            else
            {
               errorText = String.Format(errorText, helpFilename_);
            }

            Gui.TaldetecMsgBox.Show(errorText, ml.ml_string(88, "Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
