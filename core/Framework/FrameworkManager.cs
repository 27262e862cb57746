using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Taldetec.Api;
using Taldetec.Api.Common.Communication;
using Taldetec.Api.Common.Communication.BusinessObjects;
using Taldetec.Api.Common.Events;
using Taldetec.Api.Common.Communication.Interfaces;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Device.BusinessObjects;
using Taldetec.Api.Device.Interfaces;
using Taldetec.Api.Exception;
using Taldetec.Api.Exception.Interfaces;
using Taldetec.Api.Export.BusinessObjects;
using Taldetec.Api.Export.Interfaces;
using Taldetec.Api.Gui;
using Taldetec.Api.Language.Interfaces;
using Taldetec.Api.Logging;
using Taldetec.Api.MultiLang;
using Taldetec.Api.Oem;
using Taldetec.Api.Plugins;
using Taldetec.Api.Security.BusinessObjects;
using Taldetec.Api.Security.Interfaces;
using Taldetec.Api.Settings;
using Taldetec.Api.Settings.BusinessObjects;
using Taldetec.Api.Settings.Interfaces;
using Taldetec.Api.Tools;
using static Taldetec.Api.MultiLang.MultiLangBase<Taldetec.Framework.LocalizedText>;

namespace Taldetec.Framework
{
    using Exception = System.Exception;

    /// <summary>
    /// Implements each framework interface itself and forwards every member to the matching
    /// connected component, so callers hold one singleton instead of several component references.
    /// The device component serves the IDevice, IDeviceData and IDeviceDatabase members through
    /// casts.
    /// </summary>
    public class FrameworkManager : Singleton<FrameworkManager>,
        ISingletonInit
        , IArchitecture
        , Taldetec.Api.Language.Interfaces.ILanguage
        , Taldetec.Api.Device.Interfaces.IDevice
        , IDeviceData
        , IDeviceDatabase
        , IExport
        , Taldetec.Api.Settings.Interfaces.ISettings
        , Taldetec.Api.Security.Interfaces.ISecurity
        , Taldetec.Api.Common.Communication.Interfaces.ICommunicationData
    {
        // Interface classes
        private IException _exceptionInterface;
        /// <summary>
        /// Each component field stays null until the matching ConnectInterface overload receives a
        /// non-null value. A forwarding method that uses a field without a null check then fails
        /// with a NullReferenceException, which its general catch block reports like any other
        /// error.
        /// </summary>
        private Taldetec.Api.Settings.Interfaces.ISettings _settingsInterface;
        private Taldetec.Api.Security.Interfaces.ISecurity _securityInterface;
        private Taldetec.Api.Common.Communication.Interfaces.ICommunicationData _communicationInterface;
        /// <summary>
        /// The device component is cast to IDeviceData and IDeviceDatabase at each use. The object
        /// passed to ConnectInterface(IDevice) therefore has to implement those interfaces as well,
        /// or the cast throws InvalidCastException inside the calling method.
        /// </summary>
        private Taldetec.Api.Device.Interfaces.IDevice _deviceInterface;
        private Taldetec.Api.Language.Interfaces.ILanguage _languageInterface;
        private IExport _exportInterface;

        #region constants

        //Common logs

        private const string STaldetecSettings = "Taldetec.Settings";
        /// <summary>
        /// Each tag is passed to TaldetecUnhandledException to mark which area a wrapped error came
        /// from. The tag is picked per method, so check the wrapper itself when filtering reports
        /// by area.
        /// </summary>
        private const string STaldetecCom = "Taldetec.Communication";
        private const string STaldetecDevice = "Taldetec.Device";
        private const string STaldetecDevData = "Taldetec.Device.Data";
        private const string STaldetecDevDb = "Taldetec.Device.Database";
        private const string STaldetecExport = "Taldetec.Export";
        private const string STaldetecSecurity = "Taldetec.Security";

        #endregion constants

        /// <summary>
        /// Used only by the device save and delete paths; other failures go through HandleException
        /// instead.
        /// </summary>
        private readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(FrameworkManager));

        #region Constructor

        /// <summary>
        /// Starts with an empty self-test message. No component is connected here, so the instance
        /// cannot forward anything until the ConnectInterface overloads have run.
        /// </summary>
        public FrameworkManager()
        {
            SelfTestErrMsg = string.Empty;
        }

        #endregion Constructor

        #region init instance
        /// <summary>
        /// Has no body, and neither does the explicit ISingletonInit version below, so singleton
        /// initialization connects nothing and leaves that to the ConnectInterface calls.
        /// </summary>
        public void InitInstance()
        {
        }

        /// <summary>
        /// A call through an ISingletonInit reference reaches this explicit implementation, not the
        /// public method above, which does not forward to it.
        /// </summary>
        void ISingletonInit.InitInstance()
        {
        }

        #endregion

        #region selftest

        /// <summary>
        /// Cleared at the start of each SelfTest run; the results of the checks go to the Tracker
        /// protocol, not into this text.
        /// </summary>
        public string SelfTestErrMsg { get; private set; }

        /// <summary>
        /// Checks all seven component fields, logs one protocol entry per missing field and then a
        /// final result entry. For example, a run with two missing components writes three entries
        /// and returns false. It does not stop at the first gap, so one run lists every missing
        /// connection.
        /// </summary>
        public bool SelfTest()
        {
            SelfTestErrMsg = string.Empty;
            // The reflected method info labels each protocol entry with this method.
            var currentMethod = MethodInfo.GetCurrentMethod();
            bool overallResult = true;
            if (_communicationInterface == null)
            {
                Tracker.WriteToProtocol(currentMethod, "Communication-Interface is null.", "");
                overallResult = false;
            }
            if (_deviceInterface == null)
            {
                Tracker.WriteToProtocol(currentMethod, "Device-Interface is null.", "");
                overallResult = false;
            }
            if (_exceptionInterface == null)
            {
                Tracker.WriteToProtocol(currentMethod, "Exception-Interface is null.", "");
                overallResult = false;
            }
            if (_exportInterface == null)
            {
                Tracker.WriteToProtocol(currentMethod, "Export-Interface is null.", "");
                overallResult = false;
            }
            if (_languageInterface == null)
            {
                Tracker.WriteToProtocol(currentMethod, "Language-Interface is null.", "");
                overallResult = false;
            }
            if (_securityInterface == null)
            {
                Tracker.WriteToProtocol(currentMethod, "Security-Interface is null.", "");
                overallResult = false;
            }
            if (_settingsInterface == null)
            {
                Tracker.WriteToProtocol(currentMethod, "Settings-Interface is null.", "");
                overallResult = false;
            }
            // Written even when all checks pass, so the protocol always ends with the overall
            // outcome.
            Tracker.WriteToProtocol(currentMethod, Tracker.ResultAsText(overallResult), "");
            return overallResult;
        }

        #endregion selftest

        #region connect interfaces
        /// <summary>
        /// A null argument is ignored and keeps any earlier connection, while a second non-null
        /// call replaces the previous component. The other overloads below follow the same rule.
        /// </summary>
        public void ConnectInterface(IException component_)
        {
            if (component_ != null)
            {
                _exceptionInterface = component_;
            }
        }

        public void ConnectInterface(ISettings component_)
        {
            if (component_ != null)
            {
                _settingsInterface = component_;
            }
        }

        public void ConnectInterface(ISecurity component_)
        {
            if (component_ != null)
            {
                _securityInterface = component_;
            }
        }
        public void ConnectInterface(ICommunicationData component_)
        {
            if (component_ != null)
            {
                _communicationInterface = component_;
            }
        }
        public void ConnectInterface(IDevice component_)
        {
            if (component_ != null)
            {
                _deviceInterface = component_;
            }
        }
        public void ConnectInterface(ILanguage component_)
        {
            if (component_ != null)
            {
                _languageInterface = component_;
            }
        }
        public void ConnectInterface(IExport component_)
        {
            if (component_ != null)
            {
                _exportInterface = component_;
            }
        }
        #endregion connect interfaces

        #region method handler
        /// <summary>
        /// Central error sink for all forwarding methods. It hands the exception to the exception
        /// component, which returns an ExceptionLog, and publishes that log through EventManager so
        /// listeners can receive it. When no exception component is connected, the error is dropped
        /// with no record. If SetData or the event raise throws, the original exception is written
        /// to the Tracker protocol instead. Nothing escapes this method, so callers can use it from
        /// their catch blocks without nested handling.
        /// </summary>
        private void HandleException(object sender_, TaldetecBaseException exc_)
        {
            try
            {
                if (_exceptionInterface != null)
                {
                    Taldetec.Api.Exception.BusinessObjects.ExceptionLog exceptionLogData;

                    exceptionLogData = _exceptionInterface.SetData(exc_);
                    EventManager.InvokeExceptionData(this, new ExceptionDataEventArgs(exceptionLogData));
                }
            }
            catch
            {
                Tracker.WriteToProtocol(MethodInfo.GetCurrentMethod(), exc_);
            }
        }
        #endregion method handler

        #region CommunicationData

        /// <summary>
        /// Reads all possible CommunicationType (Setting) from all available devices from their data layer
        /// </summary>
        /// <returns>Returns <see cref="IList{BusinessObjects.DeviceCommunicationSetting}"/>, which provides information about which communication type (setting) is possible to establish by the device</returns>
        public IList<DeviceCommunicationSetting> GetAllCommunicationSettings()
        {
            // The catch sits outside both loops and the list is returned anyway, so an error in
            // mid-loop leaves the list partly filled.
            var result = new List<DeviceCommunicationSetting>();
            try
            {
                // Get all available plugins, so that their possible communication types can be determined
                IList<DeviceComponent> pluginInfList = GetDevicePluginInformation();

                // Determine which communication types are available from the device
                // The device itself, states, which communication type are available
                foreach (var pluginInf in pluginInfList)
                {
                    // Each plugin's session reports its own supported communication types; a
                    // plugin with an empty list contributes nothing.
                    CommunicationTypeList commTypeList = pluginInf.DevSession.CommunicationTypes;

                    foreach (var ct in commTypeList)
                    {
                        // Create DeviceCommunication setting, as the GUI is only interested knowing which CommunicationTypes are available
                        DeviceCommunicationSetting setting = new DeviceCommunicationSetting(pluginInf.Id, pluginInf.DeviceName, ct);
                        // Produces one entry per plugin and type pair, each carrying the plugin id
                        // and device name. For example, two plugins supporting three types and one
                        // type yield four settings.
                        result.Add(setting);
                    }
                }
            }
            catch (Exception exc)
            {
                // Only the general catch exists here, so a TaldetecBaseException thrown in this
                // loop is also wrapped as unhandled. Plugin lookup errors never arrive here,
                // because GetDevicePluginInformation handles its own.
                HandleException(this, new TaldetecUnhandledException(exc, ExceptionSeverity.Warning, STaldetecCom,
                    ml_string(8001, "Determining communication settings")));
            }
            return result;
        }

        /// <summary>
        /// Loads all communication <paramref name="settings_"/> from configuration
        /// </summary>
        /// <param name="settings_">All available communication settings</param>
        public void LoadAllCommunicationSettings(IList<DeviceCommunicationSetting> settings_)
        {
            try
            {
                // Passes the caller's list directly to the communication component. Errors are
                // reported rather than thrown, so the caller sees only the list as the component
                // left it.
                _communicationInterface.LoadAllCommunicationSettings(settings_);
            }
            catch (TaldetecBaseException exc)
            {
                // Framework exceptions are passed on unchanged so that their own severity and
                // source survive; only other exceptions are wrapped, here with Warning severity.
                // Most wrappers below use this same two-catch pattern.
                HandleException(this, exc);
            }
            catch (Exception exc)
            {
                HandleException(this, new TaldetecUnhandledException(exc, ExceptionSeverity.Warning, STaldetecDevice,
                    ml_string(8002, "Determining plugin information")));
            }
        }

        /// <summary>
        /// Saves all <paramref name="settings_"/> (communication settings) in persistence
        /// </summary>
        /// <param name="settings_">Current communication settings (all)</param>
        public void SaveAllCommunicationSettings(IList<DeviceCommunicationSetting> settings_)
        {
            try
            {
                _communicationInterface.SaveAllCommunicationSettings(settings_);
            }
            catch (TaldetecBaseException exc)
            {
                HandleException(this, exc);
            }
            catch (Exception exc)
            {
                HandleException(this, new TaldetecUnhandledException(exc, ExceptionSeverity.Warning, STaldetecDevice,
                    ml_string(8002, "Determining plugin information")));
            }
        }

        /// <summary>
        /// Load communication setting for defined ComponentKey <paramref name="pluginId_"/> und communication type <paramref name="comType_"/>
        /// </summary>
        /// <returns><see cref="DeviceCommunicationSetting"/></returns>
        public DeviceCommunicationSetting LoadCommunicationSetting(int pluginId_, CommunicationType.EType comType_)
        {
            // Null when loading fails, so callers must handle a missing setting.
            DeviceCommunicationSetting result = null;

            try
            {
                result = _communicationInterface.LoadCommunicationSetting(pluginId_, comType_);
            }
            catch (TaldetecBaseException exc)
            {
                HandleException(this, exc);
            }
            catch (Exception exc)
            {
                HandleException(this, new TaldetecUnhandledException(exc, ExceptionSeverity.Warning, STaldetecDevice,
                    ml_string(8002, "Determining plugin information")));
            }
            return result;
        }

        /// <summary>
        /// Save communication setting for defined <see cref="DeviceCommunicationSetting"/>
        /// </summary>
        /// <param name="setting_"><see cref="DeviceCommunicationSetting"/></param>
        public void SaveCommunicationSetting(DeviceCommunicationSetting setting_)
        {
            try
            {
                // The setting is saved as given and nothing is returned, so a failure shows only
                // through the exception event.
                _communicationInterface.SaveCommunicationSetting(setting_);
            }
            catch (TaldetecBaseException exc)
            {
                HandleException(this, exc);
            }
            catch (Exception exc)
            {
                HandleException(this, new TaldetecUnhandledException(exc, ExceptionSeverity.Warning, STaldetecDevice,
                    ml_string(8002, "Determining plugin information")));
            }
        }

        #endregion CommunicationData

        #region LanguageData
        public string GetNeutralNativeName(string isoName_)
        {
            // Falls back to an empty string when the lookup fails.
            string result = string.Empty;
            try
            {
                result = _languageInterface.GetNeutralNativeName(isoName_);
            }
            catch (TaldetecBaseException exc)
            {
                HandleException(this, exc);
            }
            catch (Exception exc)
            {
                HandleException(this, new TaldetecUnhandledException(exc, ExceptionSeverity.Warning, STaldetecDevice,
                    ml_string(8002, "Determining plugin information")));
            }
            return result;
        }

        public string GetIsoName(string nativeName_)
        {
            // Looks up the reverse direction of GetNeutralNativeName and also returns an empty
            // string on failure.
            string result = string.Empty;
            try
            {
                result = _languageInterface.GetIsoName(nativeName_);
            }
            catch (TaldetecBaseException exc)
            {
                HandleException(this, exc);
            }
            catch (Exception exc)
            {
                HandleException(this, new TaldetecUnhandledException(exc, ExceptionSeverity.Warning, STaldetecDevice,
                    ml_string(8002, "Determining plugin information")));
            }
            return result;
        }

        public IList<string> GetNeutralNativeNames()
        {
            // Unlike the two lookups above, a failure here returns null rather than an empty
            // value.
            IList<string> result = null;
            try
            {
                result = _languageInterface.GetNeutralNativeNames();
            }
            catch (TaldetecBaseException exc)
            {
                HandleException(this, exc);
            }
            catch (Exception exc)
            {
                HandleException(this, new TaldetecUnhandledException(exc, ExceptionSeverity.Warning, STaldetecDevice,
                    ml_string(8002, "Determining plugin information")));
            }
            return result;
        }

        #endregion LanguageData

        #region DeviceData

        /// <summary>
        /// Insert the device plugin information in a string array
        /// </summary>
        public IList<DeviceComponent> GetDevicePluginInformation()
        {
            // Starts as an empty list, so a missing device component or a failed call yields no
            // plugins instead of null. GetAllCommunicationSettings relies on this to loop without
            // a null check.
            IList<DeviceComponent> result = new List<DeviceComponent>();
            try
            {
                // One of two device calls guarded against a missing component, the other being
                // CloseDatabase; the data and database wrappers below rely on their try blocks
                // instead.
                if (_deviceInterface != null)
                {
                    result = _deviceInterface.GetDevicePluginInformation();
                }
            }
            catch (TaldetecBaseException exc)
            {
                HandleException(this, exc);
            }
            catch (Exception exc)
            {
                HandleException(this, new TaldetecUnhandledException(exc, ExceptionSeverity.Warning, STaldetecDevice,
                    ml_string(8002, "Determining plugin information")));
            }
            return result;
        }

        #endregion DeviceData

        #region TaldetecSevDevData interface

        /// <summary>
        /// Get export data from device
        /// </summary>
        public IList<DeviceDataItemsSet> GetExportData()
        {
            IList<DeviceDataItemsSet> result = new List<DeviceDataItemsSet>();
            try
            {
                // A component lacking IDeviceData raises InvalidCastException here. That exception
                // lands in the general catch and leaves the empty list as the result.
                result = ((IDeviceData)_deviceInterface).GetExportData();
            }
            catch (TaldetecBaseException exc)
            {
                HandleException(this, exc);
            }
            catch (Exception exc)
            {
                HandleException(this, new TaldetecUnhandledException(exc, ExceptionSeverity.Warning, STaldetecDevData,
                    ml_string(8003, "Determining export data")));
            }
            return result;
        }


        public IList<Devices> GetDeviceListData()
        {
            // Returns an empty list on failure.
            IList<Devices> result = new List<Devices>();
            try
            {
                result = ((IDeviceData)_deviceInterface).GetDeviceListData();
            }
            catch (TaldetecBaseException exc)
            {
                HandleException(this, exc);
            }
            catch (Exception exc)
            {
                HandleException(this, new TaldetecUnhandledException(exc, ExceptionSeverity.Warning, STaldetecDevData,
                    ml_string(8004, "Determining device list")));
            }
            return result;
        }

        public DeviceDataItemsSet GetThisData(int devId_, EDeviceDataType devDataType_)
        {
            // Null when the component call fails.
            DeviceDataItemsSet result = null;
            try
            {
                result = ((IDeviceData)_deviceInterface).GetThisData(devId_, devDataType_);
            }
            catch (TaldetecBaseException exc)
            {
                HandleException(this, exc);
            }
            catch (Exception exc)
            {
                HandleException(this, new TaldetecUnhandledException(exc, ExceptionSeverity.Warning, STaldetecDevData,
                    ml_string(8005, "Determining metering device display data")));
            }
            return result;

        }

        public DeviceDataItemsSet GetThisConfigureData(string fabNum_)
        {
            DeviceDataItemsSet result = null;
            try
            {
                // Configuration data is looked up by the string key fabNum_ rather than by a
                // numeric id; the result is null on failure.
                result = ((IDeviceData)_deviceInterface).GetThisConfigureData(fabNum_);
            }
            catch (TaldetecBaseException exc)
            {
                HandleException(this, exc);
            }
            catch (Exception exc)
            {
                HandleException(this, new TaldetecUnhandledException(exc, ExceptionSeverity.Warning, STaldetecDevData,
                    ml_string(8006, "Determining metering device parameter data")));
            }
            return result;
        }

        /// <summary>
        /// Returns the id assigned by the device component, or -1 when there is nothing to save.
        /// Unlike the other data wrappers, it rethrows after reporting, so a caller that goes on to
        /// store related data for the returned id is stopped instead of receiving -1.
        /// </summary>
        public int SaveThisData(DeviceDataItemsSet devDataItemsSet_, EDeviceDataType devDataType_)
        {
            int result = -1;

            // Checked before the try block, so a null set is only logged as a warning and never
            // reaches the component or the exception event.
            if (devDataItemsSet_ == null)
            {
                //--- No device data -> no save -> return device id -1
                _log.WarnFormat("type={0}, devDataItemsSet_ is null!", devDataType_);
                return result;
            }

            try
            {
                result = ((IDeviceData)_deviceInterface).SaveThisData(devDataItemsSet_, devDataType_);
                // Logged only after a successful save; the first value is the id returned by the
                // component.
                _log.DebugFormat("Save #{0}, IdNr={1}, Fbr={2}, Medium={3}, type={4}",result,
                    devDataItemsSet_.IdentificationNumber, devDataItemsSet_.FabricationNumber,
                    devDataItemsSet_.Medium, devDataType_);
            }
            catch (TaldetecBaseException exc)
            {
                // Reported first, then rethrown with throw;, so the exception event fires and the
                // caller still gets the original exception with its stack trace.
                HandleException(this, exc);
                throw; //--- Don't want to store thous device, if save failed!
            }
            catch (Exception exc)
            {
                HandleException(this, new TaldetecUnhandledException(exc, ExceptionSeverity.Warning, STaldetecDevData,
                    ml_string(8004, "Determining device list")));
                // Rethrows the original exception, not the wrapper built for the event, so callers
                // catch the underlying type.
                throw; //--- Don't want to store thous device, if save failed!
            }
            return result;
        }

        /// <summary>
        /// Stores raw data against an existing device id. Unlike SaveThisData, a failure here is
        /// only reported and -1 is returned.
        /// </summary>
        public int SaveThisRawData(IList<RawData> rawDatas_, int deviceId_)
        {
            int result = -1;
            try
            {
                result = ((IDeviceData)_deviceInterface).SaveThisRawData(rawDatas_, deviceId_);
            }
            catch (TaldetecBaseException exc)
            {
                HandleException(this, exc);
            }
            catch (Exception exc)
            {
                HandleException(this, new TaldetecUnhandledException(exc, ExceptionSeverity.Warning, STaldetecDevData,
                    ml_string(8004, "Determining device list")));
            }
            return result;
        }

        /// <summary>
        /// Returns false when the call fails, which callers cannot tell apart from a component that
        /// itself reports false.
        /// </summary>
        public bool SaveThisConfigData(DeviceDataItemsSet devDataItemsSet_)
        {
            bool result = false;
            try
            {
                result = ((IDeviceData)_deviceInterface).SaveThisConfigData(devDataItemsSet_);
            }
            catch (TaldetecBaseException exc)
            {
                HandleException(this, exc);
            }
            catch (Exception exc)
            {
                HandleException(this, new TaldetecUnhandledException(exc, ExceptionSeverity.Warning, STaldetecDevData,
                    ml_string(8004, "Determining device list")));
            }
            return result;
        }

        /// <summary>
        /// The initial 0 is never returned on failure, because both catch blocks rethrow after
        /// reporting.
        /// </summary>
        public int DeleteDevice(Devices dev_)
        {
            int result = 0;

            try
            {
                // The device is logged before the call, so the log shows the attempt even when the
                // delete throws.
                _log.DebugFormat("Delete {0}", dev_);
                result = ((IDeviceData)_deviceInterface).DeleteDevice(dev_);
            }
            catch (TaldetecBaseException exc)
            {
                HandleException(this, exc);
                throw; //--- Don't store thous device, if save failed!
            }
            catch (Exception exc)
            {
                HandleException(this, new TaldetecUnhandledException(exc, ExceptionSeverity.Warning, STaldetecDevData,
                    ml_string(8004, "Determining device list")));
                throw; //--- Don't store thous device, if save failed!
            }
            return result;
        }
        #endregion TaldetecSevDevData interface

        #region TaldetecSevDevDb interface
        /// <summary>
        /// Creates a database at the given path. After success it raises the status event and then
        /// the database-name event, both with the returned text; on failure neither event fires and
        /// an empty string comes back.
        /// </summary>
        public string CreateDatabase(string dbPath_)
        {
            string result = string.Empty;
            try
            {
                // Reads the device component through the singleton Inst rather than this, so even
                // a separately constructed FrameworkManager uses the singleton's connection.
                result = ((IDeviceDatabase)FrameworkManager.Inst._deviceInterface).CreateDatabase(dbPath_);

                EventManager.OnSendStatusInfo(this, result);
                EventManager.OnUpdateDatabaseName(this, result);
            }
            catch (TaldetecBaseException exc)
            {
                HandleException(this, exc);
            }
            catch (Exception exc)
            {
                // The only database wrapper that reports with Error severity; the open, close,
                // rename and delete wrappers use Warning.
                HandleException(this, new TaldetecUnhandledException(exc, ExceptionSeverity.Error, STaldetecDevDb,
                    ml_string(8008, "Creating a new device and consumption database.")));
            }
            return result;
        }

        public String OpenDatabase(string dbPath_)
        {
            string result = string.Empty;
            try
            {
                // Same flow as CreateDatabase: the returned text feeds both events, and a failure
                // leaves an empty string with no events.
                result = ((IDeviceDatabase)FrameworkManager.Inst._deviceInterface).OpenDatabase(dbPath_);

                EventManager.OnSendStatusInfo(this, result);
                EventManager.OnUpdateDatabaseName(this, result);
            }
            catch (TaldetecBaseException exc)
            {
                HandleException(this, exc);
            }
            catch (Exception exc)
            {
                HandleException(this, new TaldetecUnhandledException(exc, ExceptionSeverity.Warning, STaldetecDevDb,
                     ml_string(8009, "Opening device and consumption database.")));
            }
            return result;
        }
        public String CloseActDbOpenDefDb()
        {
            string result = string.Empty;
            try
            {
                // As the error message states, this closes the current database and changes to the
                // standard one; the text the component returns is what both events announce.
                result = ((IDeviceDatabase)FrameworkManager.Inst._deviceInterface).CloseActDbOpenDefDb();

                EventManager.OnSendStatusInfo(this, result);
                EventManager.OnUpdateDatabaseName(this, result);
            }
            catch (TaldetecBaseException exc)
            {
                HandleException(this, exc);
            }
            catch (Exception exc)
            {
                HandleException(this, new TaldetecUnhandledException(exc, ExceptionSeverity.Warning, STaldetecDevDb,
                    ml_string(8010, "Closing device and consumption database and change to standard database.")));
            }
            return result;
        }
        public String RenameDatabase(string dbPath_)
        {
            string result = string.Empty;
            try
            {
                result = ((IDeviceDatabase)FrameworkManager.Inst._deviceInterface).RenameDatabase(dbPath_);

                // Events fire only when the returned path equals the requested one under
                // case-sensitive ordinal comparison. For example, a request for C:\Data\new.db
                // answered with C:\Data\New.db, or with null, raises no events but is still
                // returned to the caller.
                if (result != null && result.Equals(dbPath_))
                {
                    EventManager.OnSendStatusInfo(this, result);
                    EventManager.OnUpdateDatabaseName(this, result);
                }
            }
            catch (TaldetecBaseException exc)
            {
                HandleException(this, exc);
            }
            catch (Exception exc)
            {
                HandleException(this, new TaldetecUnhandledException(exc, ExceptionSeverity.Warning, STaldetecDevDb,
                     ml_string(8011, "Renaming current device and consumption database.")));
            }
            return result;
        }
        /// <summary>
        /// Asks the user first and touches the database only on Yes; a No answer returns an empty
        /// string without raising any events.
        /// </summary>
        public String DeleteDatabase()
        {
            string result = string.Empty;

            try
            {
                // Confirm, that the database is allowed to be deleted
                DialogResult dialogResult = TaldetecMsgBox.Show(
                    ml_string(8007, "You are about to delete the current database! All stored device information will be permanently lost. Are you sure?"),
                    OemSettings.ProductNameShort,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button1);

                // With YesNo buttons, Button1 is Yes and is the default, so pressing Enter
                // confirms the delete.
                if (dialogResult == DialogResult.Yes)
                {
                    result = ((IDeviceDatabase)FrameworkManager.Inst._deviceInterface).DeleteDatabase();

                    EventManager.OnSendStatusInfo(this, result);
                    EventManager.OnUpdateDatabaseName(this, result);
                }
            }
            catch (TaldetecBaseException exc)
            {
                HandleException(this, exc);
            }
            catch (Exception exc)
            {
                HandleException(this, new TaldetecUnhandledException(exc, ExceptionSeverity.Warning, STaldetecDevDb,
                      ml_string(8012, "Deleting current device and consumption database and change to standard database.")));
            }
            return result;
        }

        /// <summary>
        /// Has no try block, so errors from the component reach the caller; without a connected
        /// device component, it does nothing.
        /// </summary>
        public void CloseDatabase()
        {
            if (_deviceInterface != null)
                ((IDeviceDatabase)_deviceInterface).CloseDatabase();
        }
        #endregion TaldetecSevDevDb interface

        #region export interface

        public void SetExportData(string storePath_, string exportTypeKey_, IList<DeviceDataItemsSet> exportData_)
        {
            try
            {
                // Hands the target path, format key and data sets to the export component.
                // Failures are only reported, so the exception event is the caller's only signal
                // of a failed export.
                _exportInterface.SetExportData(storePath_, exportTypeKey_, exportData_);
            }
            catch (TaldetecBaseException exc)
            {
                HandleException(this, exc);
            }
            catch (Exception exc)
            {
                HandleException(this, new TaldetecUnhandledException(exc, ExceptionSeverity.Warning, STaldetecExport,
                    ml_string(8013, "Data export")));
            }
        }

        public IList<ExportFormat> GetExportFormats()
        {
            // Null on failure, unlike the device data wrappers, which return empty lists.
            IList<ExportFormat> result = null;

            try
            {
                result = _exportInterface.GetExportFormats();
            }
            catch (TaldetecBaseException exc)
            {
                HandleException(this, exc);
            }
            catch (Exception exc)
            {
                HandleException(this, new TaldetecUnhandledException(exc, ExceptionSeverity.Warning, STaldetecExport,
                    ml_string(8014, "Determining export formats")));
            }
            return result;
        }

        public string DefaultFileName
        {
            get
            {
                string result = string.Empty;

                try
                {
                    // This getter can raise the exception event; it yields an empty string when
                    // the export component fails or is missing.
                    result = _exportInterface.DefaultFileName;
                }
                catch (TaldetecBaseException exc)
                {
                    HandleException(this, exc);
                }
                catch (Exception exc)
                {
                    HandleException(this, new TaldetecUnhandledException(exc, ExceptionSeverity.Warning, STaldetecExport,
                        ml_string(8015, "Define default export file name")));
                }
                return result;
            }
        }

        #endregion export interface

        #region settings interface

        /// <summary>
        /// Check, if database base paths are up to date. If not,
        /// convert them to new settings folder
        /// </summary>
        private void CheckAndConvertDbPaths(ProgramSettings settings_)
        {
            // Conversion required max once
            if (settings_.OptDbPathsConverted)
                return;

            // Determine old and new base paths
            string oldAppPath = FolderManager.Inst.OldBaseAppDataPathUnchecked;
            string newAppPath = FolderManager.Inst.ApplicationPathUnchecked;
            // If either base folder is unknown, the method returns without setting the converted
            // flag, so conversion is tried again on the next read.
            if (string.IsNullOrWhiteSpace(oldAppPath) || string.IsNullOrWhiteSpace(newAppPath))
                return;


            // Each of the three stored paths is converted on its own and written back only when it
            // lay below the old base folder, so a path elsewhere keeps its stored spelling.
            string lastUsedPath = settings_.OptLastUsedDatabasePath;
            bool converted = ConvertDbPath(ref lastUsedPath, oldAppPath, newAppPath);
            if (converted)
                settings_.OptLastUsedDatabasePath = lastUsedPath;

            string defDataPath = settings_.OptDefPathDeviceData;
            converted = ConvertDbPath(ref defDataPath, oldAppPath, newAppPath);
            if (converted)
                settings_.OptDefPathDeviceData = defDataPath;

            string defExportPath = settings_.OptDefPathExport;
            converted = ConvertDbPath(ref defExportPath, oldAppPath, newAppPath);
            if (converted)
                settings_.OptDefPathExport = defExportPath;

            // The flag is set and saved even when no path needed converting, which makes later
            // reads return at the first check.
            settings_.OptDbPathsConverted = true;
            // Saving goes through SaveProgramSettings, so it also writes the current language to
            // the registry and reports its own failures.
            SaveProgramSettings(settings_);
        }

        /// <summary>
        /// Convert a path below the old base directory to the same path below the new base directory
        /// </summary>
        /// <returns>True, if the path was below the old base directory</returns>
        private bool ConvertDbPath(ref string fullPath_, string oldBaseDir_, string newBaseDir_)
        {
            // Blank input leaves fullPath_ untouched and returns false.
            if (string.IsNullOrWhiteSpace(fullPath_) || string.IsNullOrWhiteSpace(oldBaseDir_)
                || string.IsNullOrWhiteSpace(newBaseDir_))
                return false;

            // FileInfo only parses the text here; the file does not need to exist.
            var pathInfo = new FileInfo(fullPath_);
            string name;
            try
            {
                name = pathInfo.FullName;
            }
            catch
            {
                // If the full name cannot be resolved, only the bare file name is kept, and
                // GetFullPath below then resolves it against the process's current directory.
                name = pathInfo.Name;
            }

            string dirName;
            try
            {
                dirName = pathInfo.DirectoryName;
            }
            catch
            {
                // An empty directory name skips the prefix test, so such a path is never reported
                // as converted.
                dirName = string.Empty;
            }

            bool converted = false;
            // Does path begin with (old) base-directory?
            if (!string.IsNullOrEmpty(dirName))
            {
                // The prefix test ignores case; for example, c:\old\data counts as starting with
                // C:\Old.
                converted = dirName.StartsWith(oldBaseDir_, StringComparison.OrdinalIgnoreCase);
                if (converted)
                {
                    // Conversion only applies if the given path
                    // is in the default folder structure.
                    // Example:
                    // oldBase = C:\..\OldBase
                    // dirName = C:\..\OldBase\Data (convert)
                    // or
                    // dirName = C:\..\OldBase\Data\Export (convert)
                    // or
                    // dirName = D:\Export (don't convert)
                    string postTail = dirName.Remove(0, oldBaseDir_.Length);
                    // Remove all following \
                    while (postTail.StartsWith(string.Empty + Path.DirectorySeparatorChar) ||
                            postTail.StartsWith(string.Empty + Path.AltDirectorySeparatorChar))
                    {
                        // Stripping leading separators keeps Path.Combine from treating postTail
                        // as rooted, which would discard newBaseDir_.
                        postTail = postTail.Remove(0, 1);
                    }
                    // Worked case: with old base C:\Old and new base C:\New, the path
                    // C:\Old\Data\db.sdf gives dirName C:\Old\Data and postTail Data, and the
                    // result is C:\New\Data\db.sdf.
                    name = Path.Combine(newBaseDir_, postTail, pathInfo.Name);
                }
            }
            // Runs on both branches, so even an unconverted path comes back as a normalized full
            // path; CheckAndConvertDbPaths stores it only when the return value is true.
            fullPath_ = Path.GetFullPath(name);
            return converted;
        }

        public void SaveProgramSettings(ProgramSettings settings_)
        {
            try
            {
                // Settings are saved first and the current language is written to the registry
                // afterwards; if the settings save throws, the registry step is skipped.
                _settingsInterface.SaveProgramSettings(settings_);
                AppRegistry.SaveLanguage(settings_.OptCurrentLanguage);
            }
            catch (TaldetecBaseException exc)
            {
                HandleException(this, exc);
            }
            catch (Exception exc)
            {
                HandleException(this, new TaldetecUnhandledException(exc, ExceptionSeverity.Error, STaldetecSettings,
                    ml_string(8016, "Saving program options")));
            }
        }

        public Taldetec.Api.Settings.BusinessObjects.ProgramSettings ReadProgramSettings()
        {
            // A default object stands in for the result, so a failed read still yields usable
            // settings for the conversion below.
            Taldetec.Api.Settings.BusinessObjects.ProgramSettings result = new Taldetec.Api.Settings.BusinessObjects.ProgramSettings();

            try
            {
                result = _settingsInterface.ReadProgramSettings();
            }
            catch (TaldetecBaseException exc)
            {
                HandleException(this, exc);
            }
            catch (Exception exc)
            {
                HandleException(this, new TaldetecUnhandledException(exc, ExceptionSeverity.Warning, STaldetecSettings,
                  ml_string(8017, "Reading program options")));
            }

            // Called outside the try block on every read; once a conversion has been saved, the
            // stored flag makes this call return at once.
            CheckAndConvertDbPaths(result);

            return result;
        }

        #endregion settings interface

        #region security interface

        public void LoadComponents(string storePath_)
        {
            try
            {
                // Errors are reported, not thrown, so the call itself does not tell callers
                // whether loading worked.
                _securityInterface.LoadComponents(storePath_);
            }
            catch (TaldetecBaseException exc)
            {
                HandleException(this, exc);
            }
            catch (Exception exc)
            {
                HandleException(this, new TaldetecUnhandledException(exc, ExceptionSeverity.Warning, STaldetecSecurity,
                    ml_string(8018, "Loading plugins")));
            }
        }

        public IList<Permission> IdentifyAllCommandPermissions()
        {
            // Returns an empty list on failure, so a failed lookup yields no permissions rather
            // than an exception.
            IList<Permission> result = new List<Permission>();
            try
            {
                result = _securityInterface.IdentifyAllCommandPermissions();
            }
            catch (TaldetecBaseException exc)
            {
                HandleException(this, exc);
            }
            catch (Exception exc)
            {
                HandleException(this, new TaldetecUnhandledException(exc, ExceptionSeverity.Warning, STaldetecSecurity,
                    ml_string(8019, "Loading all authorizations")));
            }
            return result;
        }

        public IList<Permission> IdentifyUserPermissions(string userName_, string password_)
        {
            IList<Permission> result = new List<Permission>();
            try
            {
                // The credentials go straight to the security component; a failure yields an empty
                // permission list instead of an exception.
                result = _securityInterface.IdentifyUserPermissions(userName_, password_);
            }
            catch (TaldetecBaseException exc)
            {
                HandleException(this, exc);
            }
            catch (Exception exc)
            {
                HandleException(this, new TaldetecUnhandledException(exc, ExceptionSeverity.Warning, STaldetecSecurity,
                    ml_string(8020, "Loading user authorizations")));
            }
            return result;
        }

        public IList<Permission> IdentifySystemUserPermissions()
        {

            // Uses the same fallback: an empty list when the security component fails.
            IList<Permission> result = new List<Permission>();
            try
            {

                result = _securityInterface.IdentifySystemUserPermissions();
            }
            catch (TaldetecBaseException exc)
            {
                HandleException(this, exc);
            }
            catch (Exception exc)
            {
                HandleException(this, new TaldetecUnhandledException(exc, ExceptionSeverity.Warning, STaldetecSecurity,
                    ml_string(8021, "Loading system authorizations")));
            }

            return result;
        }

        public string IdentifyLoginUserName()
        {
            // Returns an empty string when the user name cannot be determined.
            string result = string.Empty;
            try
            {
                result = _securityInterface.IdentifyLoginUserName();
            }

            catch (TaldetecBaseException exc)
            {
                HandleException(this, exc);
            }

            catch (Exception exc)
            {
                HandleException(this, new TaldetecUnhandledException(exc, ExceptionSeverity.Warning, STaldetecSecurity,
                    ml_string(8022, "Determining user name")));
            }

            return result;
        }

        public int IdentifyInteractiveLoginType()
        {
            // -1 marks a failed lookup; any other value comes unchanged from the security
            // component.
            int result = -1;
            try
            {
                result = _securityInterface.IdentifyInteractiveLoginType();
            }
            catch (TaldetecBaseException exc)
            {
                HandleException(this, exc);
            }
            catch (Exception exc)
            {
                HandleException(this, new TaldetecUnhandledException(exc, ExceptionSeverity.Warning, STaldetecSecurity,
                    ml_string(8023, "Determining login ID")));
            }

            return result;
        }

        #endregion security interface

    }
}
