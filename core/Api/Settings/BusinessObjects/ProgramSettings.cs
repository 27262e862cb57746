/*
 * Holds the application's user preferences in memory: language, device icon size, form mode,
 * export and device-data folders, close confirmations, toolbar and status bar visibility, the last
 * database path and parameter descriptions. It also holds credentials with a use flag for each
 * device family, and a flag for converted database paths. The parameterless constructor fills in
 * defaults and reads the data folder from the FolderManager singleton. The long constructor runs
 * those defaults first and then overwrites almost every value. Every property is a plain get/set
 * over its field with no checks.
 */
#region Using Directives
using System;
#endregion

namespace Taldetec.Api.Settings.BusinessObjects
{
    public class ProgramSettings
    {
        #region Class variables
        private string optCurrentLanguage;
        private EDeviceIconSize optDeviceIconSize;
        private string optDefPathExport;
        private string optDefPathDeviceData;
        private bool optFormMode;
        private bool optAskBeforeCloseApp;
        private bool optAskBeforeCloseDevice;
        private bool optVisibleToolbar;
        private bool optVisibleStatusbar;
        private String optLastUsedDatabasePath;
        private bool optShowParameterDescription;
        // separate user/pass for caloric
        private String optDeviceUserCaloric;
        private String optDevicePwdCaloric;
        private bool optUseDeviceAndPwdCaloric;
        // separate user/pass for heat
        private String optDeviceUserHeat;
        private String optDevicePwdHeat;
        private bool optUseDeviceAndPwdHeat;
        // all device for module
        private String optDeviceUserModule;
        private String optDeviceUserWater;
        private String optDevicePwdModule;
        private String optDevicePwdWater;
        private bool optUseDeviceAndPwdModule;
        private bool optUseDeviceAndPwdWater;

        /// <summary>
        /// Only the parameterless constructor and the property set this. The long constructor has
        /// no parameter for it, so it is always false right after construction.
        /// </summary>
        private bool optDbPathsConverted;
        #endregion

        #region Constructors & destructor
        /// <summary>
        /// Defaults: empty language and last database path, large icons, form mode off, both
        /// confirmations and both bars on, parameter descriptions shown, and every credential empty
        /// and unused.
        /// </summary>
        public ProgramSettings()
        {
            optCurrentLanguage = string.Empty;
            optDeviceIconSize = EDeviceIconSize.Large;
            optFormMode = false;

            // Reading ApplicationDataPath makes FolderManager create its Data folder when it is
            // missing. If that fails, FolderManager logs the error and returns an empty string, so
            // both default folders would start empty. The same string is used for both the export
            // and the device-data folder.
            string appDataPath = Settings.FolderManager.Inst.ApplicationDataPath;
            this.optDefPathExport = appDataPath;
            this.optDefPathDeviceData = appDataPath;
            this.optAskBeforeCloseApp = true;
            this.optAskBeforeCloseDevice = true;
            this.optVisibleToolbar = true;
            this.optVisibleStatusbar = true;
            this.optLastUsedDatabasePath = string.Empty;
            this.optShowParameterDescription = true;

            this.optDeviceUserCaloric = string.Empty;
            this.optDevicePwdCaloric = string.Empty;
            this.optUseDeviceAndPwdCaloric = false;
            this.optDeviceUserHeat = string.Empty;
            this.optDevicePwdHeat = string.Empty;
            this.optUseDeviceAndPwdHeat = false;

            this.optDeviceUserModule = string.Empty;
            this.optDevicePwdModule = string.Empty;
            this.optUseDeviceAndPwdModule = false;
            this.optDeviceUserWater = string.Empty;
            this.optDevicePwdWater = string.Empty;
            this.optUseDeviceAndPwdWater = false;

            this.optDbPathsConverted = false;
        }

        /// <summary>
        /// Chaining to this() runs the defaults first, including the FolderManager lookup, even
        /// though both paths are then overwritten. The parameter order differs from the field
        /// order, with showParamDesc_ and lastUsedDbPath_ last. Many neighbouring parameters share
        /// the type string or bool, so swapped arguments still compile.
        /// </summary>
        public ProgramSettings(string curLanguage_,
                               EDeviceIconSize deviceIconSize_,
                               bool formMode_,
                               string defPathExport_,
                               string defPathDeviceData_,
                               bool askBeforeCloseApp_,
                               bool askBeforeCloseDevice_,
                               bool visibleToolbar_,
                               bool visibleStatusbar_,
                               string deviceUserCaloric_,
                               string deviceUserPwdCaloric_,
                               bool useDevAndPwdCaloric_,
                               string deviceUserHeat_,
                               string deviceUserPwdHeat_,
                               bool useDevAndPwdHeat_,
                               string deviceUserModule_,
                               string deviceUserPwdModule_,
                               bool useDevAndPwdModule_,
                               string deviceUserWater_,
                               string deviceUserPwdWater_,
                               bool useDevAndPwdWater_,
                               bool showParamDesc_,
                               string lastUsedDbPath_):this()
        {
            // Arguments are stored as given; null strings are not replaced by the defaults.
            this.optCurrentLanguage = curLanguage_;
            this.optDeviceIconSize = deviceIconSize_;
            this.optFormMode = formMode_;

            this.optDefPathExport = defPathExport_;
            this.optDefPathDeviceData = defPathDeviceData_;
            this.optAskBeforeCloseApp = askBeforeCloseApp_;
            this.optAskBeforeCloseDevice = askBeforeCloseDevice_;
            this.optVisibleToolbar = visibleToolbar_;
            this.optVisibleStatusbar = visibleStatusbar_;
            this.optLastUsedDatabasePath = lastUsedDbPath_;
            this.optShowParameterDescription = showParamDesc_;

            // Each credential argument is copied to its matching field; the parameter names say
            // UserPwd where the fields say Pwd.
            this.optDeviceUserCaloric = deviceUserCaloric_;
            this.optDevicePwdCaloric = deviceUserPwdCaloric_;
            this.optUseDeviceAndPwdCaloric = useDevAndPwdCaloric_;

            this.optDeviceUserHeat = deviceUserHeat_;
            this.optDevicePwdHeat = deviceUserPwdHeat_;
            this.optUseDeviceAndPwdHeat = useDevAndPwdHeat_;

            this.optDeviceUserModule = deviceUserModule_;
            this.optDevicePwdModule = deviceUserPwdModule_;
            this.optUseDeviceAndPwdModule = useDevAndPwdModule_;
            this.optDeviceUserWater = deviceUserWater_;
            this.optDevicePwdWater = deviceUserPwdWater_;
            this.optUseDeviceAndPwdWater = useDevAndPwdWater_;
        }
        #endregion

        #region Getter & Setter
        public string OptCurrentLanguage
        {
            get { return optCurrentLanguage; }
            set { optCurrentLanguage = value; }
        }

        /// <summary>
        /// Large is the default from the parameterless constructor.
        /// </summary>
        public EDeviceIconSize OptDeviceIconSize
        {
            get { return optDeviceIconSize; }
            set { optDeviceIconSize = value; }
        }

        /// <summary>
        /// Both close confirmations default to on.
        /// </summary>
        public bool OptAskBeforeCloseDevice
        {
            get { return optAskBeforeCloseDevice; }
            set { optAskBeforeCloseDevice = value; }
        }

        /// <summary>
        /// Starts as FolderManager's data folder unless the long constructor supplies another.
        /// </summary>
        public string OptDefPathExport
        {
            get { return optDefPathExport; }
            set { optDefPathExport = value; }
        }

        public string OptDefPathDeviceData
        {
            get { return optDefPathDeviceData; }
            set { optDefPathDeviceData = value; }
        }

        public bool OptFormMode
        {
            get { return optFormMode; }
            set { optFormMode = value; }
        }

        public bool OptAskBeforeCloseApp
        {
            get { return optAskBeforeCloseApp; }
            set { optAskBeforeCloseApp = value; }
        }

        public bool OptVisibleToolbar
        {
            get { return optVisibleToolbar; }
            set { optVisibleToolbar = value; }
        }

        public bool OptVisibleStatusbar
        {
            get { return optVisibleStatusbar; }
            set { optVisibleStatusbar = value; }
        }

        /// <summary>
        /// Empty by default; the setter stores any string, including null.
        /// </summary>
        public String OptLastUsedDatabasePath
        {
            get { return optLastUsedDatabasePath; }
            set { optLastUsedDatabasePath = value; }
        }

        /// <summary>
        /// On by default; the long constructor sets it from showParamDesc_, its second-to-last
        /// argument.
        /// </summary>
        public bool OptShowParameterDescription
        {
            get { return optShowParameterDescription; }
            set { optShowParameterDescription = value; }
        }

        /// <summary>
        /// Device credentials come in four groups (caloric, heat, module and water), each with a
        /// user, a password and a use flag. This class keeps them side by side without linking the
        /// flag to the strings.
        /// </summary>
        public string OptDeviceUserCaloric
        {
            get { return optDeviceUserCaloric; }
            set { optDeviceUserCaloric = value; }
        }

        public string OptDevicePwdCaloric
        {
            get { return optDevicePwdCaloric; }
            set { optDevicePwdCaloric = value; }
        }

        /// <summary>
        /// The flag is stored apart from OptDeviceUserCaloric and OptDevicePwdCaloric. Setting it
        /// does not touch them, and clearing the strings does not reset it.
        /// </summary>
        public bool OptUseDeviceAndPwdCaloric
        {
            get { return optUseDeviceAndPwdCaloric; }
            set { optUseDeviceAndPwdCaloric = value; }
        }

        public string OptDeviceUserHeat
        {
            get { return optDeviceUserHeat; }
            set { optDeviceUserHeat = value; }
        }

        public string OptDevicePwdHeat
        {
            get { return optDevicePwdHeat; }
            set { optDevicePwdHeat = value; }
        }

        public bool OptUseDeviceAndPwdHeat
        {
            get { return optUseDeviceAndPwdHeat; }
            set { optUseDeviceAndPwdHeat = value; }
        }

        /// <summary>
        /// The module and water fields are declared interleaved, but each property maps to its own
        /// field by name.
        /// </summary>
        public string OptDeviceUserModule
        {
            get { return optDeviceUserModule; }
            set { optDeviceUserModule = value; }
        }

        public string OptDeviceUserWater
        {
            get { return optDeviceUserWater; }
            set { optDeviceUserWater = value; }
        }

        public string OptDevicePwdModule
        {
            get { return optDevicePwdModule; }
            set { optDevicePwdModule = value; }
        }

        public string OptDevicePwdWater
        {
            get { return optDevicePwdWater; }
            set { optDevicePwdWater = value; }
        }

        public bool OptUseDeviceAndPwdModule
        {
            get { return optUseDeviceAndPwdModule; }
            set { optUseDeviceAndPwdModule = value; }
        }

        public bool OptUseDeviceAndPwdWater
        {
            get { return optUseDeviceAndPwdWater; }
            set { optUseDeviceAndPwdWater = value; }
        }

        /// <summary>
        /// There is no constructor parameter for this; set it through this property after
        /// construction.
        /// </summary>
        public bool OptDbPathsConverted
        {
            get { return optDbPathsConverted; }
            set { optDbPathsConverted = value; }
        }
        #endregion
    }
}
