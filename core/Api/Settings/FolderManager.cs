#region Using Directives
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using Taldetec.Api.Common.Information;
using Taldetec.Api.Logging;
using Taldetec.Api.MultiLang;
using Taldetec.Api.Oem;
using Taldetec.Api.Security;
using Taldetec.Api.Tools;
#endregion

namespace Taldetec.Api.Settings
{
    using Exception = System.Exception;
    /// <summary>
    /// Singleton that builds and holds the per-user base, Data and Faults folders. The folders are
    /// created by the explicit ISingletonInit.InitInstance; the public InitInstance does nothing.
    /// </summary>
    public class FolderManager:Singleton<FolderManager>, ISingletonInit
    {
        #region Class variables
        private readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(FolderManager));

        // non-user specific directories
        private string _baseAppDataPath;
        private string _appDataPath;
        private string _appFaultsPath;
        #endregion

        /// <summary>
        /// Recomputed on every read. The folder is neither created nor checked for existence.
        /// </summary>
        public string OldBaseAppDataPathUnchecked { get { return GetOldBaseAppDataPath(); } }
        /// <summary>
        /// Same path that ApplicationPath uses, but recomputed on each read without creating the
        /// folder.
        /// </summary>
        public string ApplicationPathUnchecked { get { return GetBaseAppDataPath(); } }

        public string ApplicationPath
        {
            get
            {
                // If the cached path is empty or the folder has gone, creation is tried again on
                // every read. On failure the error is logged and an empty string is returned
                // instead of throwing, so callers must handle "".
                if (string.IsNullOrWhiteSpace(_baseAppDataPath) || !Directory.Exists(_baseAppDataPath))
                {
                    // known to have create problems in the past, let's try to create again
                    try
                    {
                        CreateApplicationPath();
                    }
                    catch (Exception e)
                    {
                        _log.Error(e);
                        _baseAppDataPath = string.Empty;
                    }
                }
                return _baseAppDataPath;
            }
        }

        public string ApplicationDataPath
        {
            get
            {
                // Rebuilds from the cached _baseAppDataPath, not from ApplicationPath. A base path
                // set by RedirectAppPath is therefore kept.
                if (string.IsNullOrWhiteSpace(_appDataPath) || !Directory.Exists(_appDataPath))
                {
                    // known to have create problems in the past, let's try to create again
                    try
                    {
                        CreateApplicationDataPath();
                    }
                    catch (Exception e)
                    {
                        _log.Error(e);
                        _appDataPath = string.Empty;
                    }
                }
                return _appDataPath;
            }
        }

        public string ApplicationFaultPath
        {
            get
            {
                if (string.IsNullOrWhiteSpace(_appFaultsPath) || !Directory.Exists(_appFaultsPath))
                {
                    // known to have create problems in the past, let's try to create again
                    try
                    {
                        CreateApplicationFaultPath();
                    }
                    catch (Exception e)
                    {
                        _log.Error(e);
                        _appFaultsPath = string.Empty;
                    }
                }
                return _appFaultsPath;
            }
        }

        public string InstallationPath
        {
            get
            {
                string installationPath = AssemblyInformation.GetEntryAssemblyDir(); // Taldetec.Api.Common.Information.AssemblyInformation
                return installationPath;
            }
        }

        public string LoggingPath
        {
            get
            {
                return LoggerFactory.GetLogDir(); // Taldetec.Api.Logging.LoggerFactory
            }
        }

        public void InitInstance()
        {
            // nothing delayed
        }

        /// <summary>
        /// Order matters: the Data and Faults paths are combined from _baseAppDataPath, which only
        /// CreateApplicationPath sets. Any InvalidOperationException from these calls propagates
        /// out of init.
        /// </summary>
        void ISingletonInit.InitInstance()
        {
            CreateApplicationPath();
            CreateApplicationDataPath();
            CreateApplicationFaultPath();
        }

        /// <summary>
        /// Machine-wide path under the common application data folder. The name "Q suite 5" (any
        /// case) maps to the folder name "Calratro"; other names are used as they are.
        /// </summary>
        private string GetOldBaseAppDataPath()
        {
            string oldBaseAppDataPath;

            try
            {
                oldBaseAppDataPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData); // "C:\Documents and Settings\All Users\Application Data";
                string programDataName = OemSettings.ProgramDataName;
                if (!string.IsNullOrWhiteSpace(programDataName))
                {
                    if (string.Equals(programDataName, "Q suite 5", StringComparison.OrdinalIgnoreCase))
                    {
                        programDataName = "Calratro";
                    }

                    oldBaseAppDataPath = Path.Combine(oldBaseAppDataPath, programDataName);
                }
            }
            catch (Exception e)
            {
                _log.Error(e);
                oldBaseAppDataPath = string.Empty;
            }

            return Path.GetFullPath(oldBaseAppDataPath);
        }

        /// <summary>
        /// Builds &lt;roaming AppData&gt;\&lt;ProgramBaseDirname&gt;\&lt;ProgramDataName&gt;\. For
        /// example, base name " Tools " and data name "Suite" give "...\Tools\Suite\". The base
        /// name is trimmed; the data name is not.
        /// </summary>
        private string GetBaseAppDataPath()
        {
            string baseAppDataPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData); // "C:\Documents and Settings\<username>\Application data"

            string baseDirname;
            try
            {
                baseDirname = OemSettings.ProgramBaseDirname;
            }
            catch (Exception e)
            {
                // A failure reading either OEM setting is logged and clears the path built so far.
                _log.Error(e);
                baseDirname = string.Empty;
                baseAppDataPath = string.Empty;
            }
            if (!string.IsNullOrWhiteSpace(baseDirname))
            {
                baseAppDataPath = Path.Combine(baseAppDataPath, baseDirname.Trim());
            }

            string programDataName;
            try
            {
                programDataName = OemSettings.ProgramDataName;
            }
            catch (Exception e)
            {
                _log.Error(e);
                programDataName = string.Empty;
                baseAppDataPath = string.Empty;
            }
            if (!string.IsNullOrWhiteSpace(programDataName))
            {
                baseAppDataPath = Path.Combine(baseAppDataPath, programDataName);
            }

            // An empty result stays empty so that CreateApplicationPath can reject it. Otherwise
            // the path is normalised and ends in exactly one separator.
            if (!string.IsNullOrEmpty(baseAppDataPath))
            {
                baseAppDataPath = Path.GetFullPath(baseAppDataPath);
                if (!baseAppDataPath.EndsWith(Utils.DirSeparator))
                {
                    baseAppDataPath += Utils.DirSeparator;
                }
            }
            return baseAppDataPath;
        }

        /// <summary>
        /// Throws InvalidOperationException with localised text 536 when the path is empty, when
        /// Utils.CreateDir returns false, or when anything throws. _baseAppDataPath is assigned
        /// only on success, so a failure keeps the previous value.
        /// </summary>
        private void CreateApplicationPath()
        {
            var pathName = string.Empty;
            string errMsg = MultiLangBase<ml>.ml_string(536, @"The data path for the application does not exist or cannot be generated."); // Der Datenpfad für die Anwendung existiert nicht oder kann nicht erzeugt werden.
            var success = false;

            try
            {
                pathName = GetBaseAppDataPath();
                if (!string.IsNullOrEmpty(pathName))
                {
                    success = Utils.CreateDir(pathName);
                }
            }
            catch (Exception e)
            {
                _log.Error(e); 
                throw new InvalidOperationException(errMsg, e);
            }

            if (string.IsNullOrEmpty(pathName) || !success)
            {
                throw new InvalidOperationException(errMsg);
            }

            _baseAppDataPath = pathName;
        }

        /// <summary>
        /// Needs _baseAppDataPath to be set first. The combined path is stored before the folder is
        /// created, so it remains set even if creation throws.
        /// </summary>
        private void CreateApplicationDataPath()
        {
            try
            {
                // Set app path
                _appDataPath = Path.Combine(_baseAppDataPath, @"Data");
                Utils.CreateDir(_appDataPath);
            }
            catch (Exception e)
            {
                _log.Error(e);
                string errMsg = MultiLangBase<ml>.ml_string(537, @"The path to the databases for the application does not exist or cannot be generated."); // Der Pfad zu den Datenbanken für die Anwendung existiert nicht oder kann nicht erzeugt werden.
                throw new InvalidOperationException(errMsg, e);
            }
        }

        /// <summary>
        /// Same pattern as the Data folder, using localised text 538.
        /// </summary>
        private void CreateApplicationFaultPath()
        {
            try
            {
                _appFaultsPath = Path.Combine(_baseAppDataPath, @"Faults");
                Utils.CreateDir(_appFaultsPath);
            }
            catch (Exception e)
            {
                _log.Error(e);
                string errMsg = MultiLangBase<ml>.ml_string(538, @"The path to the error and information data for the application does not exist or cannot be generated."); // Der Pfad zu den Fehler- und Informationsdaten für die Anwendung existiert nicht oder kann nicht erzeugt werden.
                throw new InvalidOperationException(errMsg, e);
            }
        }

        /// <summary>
        /// redirect the application path to a new path via reflection
        /// it does not change (in opposit to changeAppPath)
        /// the settings OptDefPathExport, OptDefPathDeviceData, OptLastUsedDatabasePath
        /// this path handling has problems, so the code is here pretty special
        /// </summary>
        /// <returns>true, if succeeded</returns>
        public static bool RedirectAppPath(string tempPath_, out string help_)
        {
            bool success = false;
            help_ = string.Empty;

            try
            {
                // new create the output dir; it maybe not exist
                Utils.CreateDir(tempPath_);

                // use reflection to change the readonly path
                Type folderManagerType = typeof (FolderManager);
                // Members are looked up by name string. If _baseAppDataPath,
                // CreateApplicationDataPath or CreateApplicationFaultPath is renamed, the lookup
                // returns null, the next call throws, and false is returned with help_ set.
                FieldInfo fieldInfo = folderManagerType.GetField("_baseAppDataPath", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                // tempPath_ is stored as given. Unlike GetBaseAppDataPath, it is not normalised
                // and gets no trailing separator.
                fieldInfo.SetValue(Inst, tempPath_);

                MethodInfo methodInfo = folderManagerType.GetMethod("CreateApplicationDataPath", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                methodInfo.Invoke(Inst, null);

                methodInfo = folderManagerType.GetMethod("CreateApplicationFaultPath", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                methodInfo.Invoke(Inst, null);

                success = true;
            }
            catch (Exception e)
            {
                // Invoke wraps exceptions from the called method in TargetInvocationException, so
                // e.Message may be the wrapper's text rather than the inner cause.
                help_ = string.Format("Applikationspfad kann nicht angepasst werden (Implementierung der FolderManager-Klasse geändert?): {0}", e.Message);
            }

            return success;
        }
    } //of class
} //of namespace
