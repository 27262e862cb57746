using System;
using System.Collections.Generic;
using System.Reflection;
using Taldetec.Api;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Device;
using Taldetec.Api.Database;
using Taldetec.Api.Device.Interfaces;
using Taldetec.Api.Common.Events;
using Taldetec.Api.Logging;
using Taldetec.Api.Plugins;
using Taldetec.Api.Database.Exception;

using IDevice = Taldetec.Api.Device.Interfaces.IDevice;

namespace Taldetec.Device
{
    using Exception = System.Exception;
    public class DeviceManager : Singleton<DeviceManager>, ISingletonInit, IDevice, IDeviceData, IDeviceDatabase, IArchitecture
    {
        private readonly ILogger _log = LoggerFactory.Inst.GetLogger (typeof (DeviceManager));
        private IDeviceData _deviceData;
        private PluginHandler _pluginHandler;

        public DeviceManager ()
        {
            SelfTestErrMsg = string.Empty;
        }

        public void InitInstance ()
        {
        }

        /// <summary>
        /// The explicit interface implementation is the one the singleton init path reaches through
        /// ISingletonInit; the public InitInstance above does nothing, so calling it directly
        /// leaves _pluginHandler null.
        /// </summary>
        void Taldetec.Api.ISingletonInit.InitInstance ()
        {
            _pluginHandler = new PluginHandler ();
        }

        #region IArchitecture

        /// <summary>
        /// A null argument is ignored, so an already connected data interface stays in place.
        /// </summary>
        public void ConnectInterface (IDeviceData component_)
        {
            if (component_ != null)
            {
                _deviceData = component_;
            }
        }

        #endregion

        #region IDeviceSelfTest

        public string SelfTestErrMsg { get; private set; }

        /// <summary>
        /// Tests the modul in especial, if all functions work.
        /// </summary>
        /// <returns>Result of the test.</returns>
        public bool SelfTest ()
        {
            // Cleared first so a passing run never reports the message of an earlier failure.
            SelfTestErrMsg = string.Empty;
            var selftestResult = true;

            // Without a connected data interface the test fails with an empty SelfTestErrMsg.
            if (_deviceData == null)
            {
                selftestResult = false;
            }
            else if (!(_pluginHandler.Plugins.Count > 0))
            {
                selftestResult = false;
                SelfTestErrMsg = ml.ml_string (142, "Unable to load any device components!");
            }

            Tracker.WriteToProtocol (MethodBase.GetCurrentMethod (),
                                    Tracker.ResultAsText (selftestResult),
                                    string.Format ("DevicePlugins.Count = {0}", _pluginHandler.Plugins.Count));

            return selftestResult;
        }

        #endregion

        #region Database interface

        /// <summary>
        /// Create a new database file. 
        /// For this task, it calls the IDeviceData.CreateDatabase() interface function and
        /// handles exceptions,
        /// </summary>
        public string CreateDatabase (string dbPath_)
        {
            try
            {
                // The cast assumes the connected IDeviceData also implements IDeviceDatabase;
                // otherwise an InvalidCastException is logged and rethrown, as is a
                // NullReferenceException when nothing is connected.
                return ((IDeviceDatabase)_deviceData).CreateDatabase (dbPath_);
            }
            catch (Api.Database.Exception.TaldetecDatabaseDeleteFailedException ex)
            {
                _log.Warn (ex);
                throw;
            }
            catch (Exception ex)
            {
                _log.Warn (ex);
                throw;
            }
        }

        /// <summary>
        /// Change the actual database with another one.
        /// For this task, it calls the IDeviceData.OpenDatabase() interface function and
        /// handles exceptions,
        /// </summary>
        public string OpenDatabase (string dbPath_)
        {
            try
            {
                return ((IDeviceDatabase)_deviceData).OpenDatabase (dbPath_);
            }
            catch (Exception ex)
            {
                _log.Warn (ex);
                throw;
            }
        }

        /// <summary>
        /// Switch the actual database to the default database file.
        /// For this task, it calls the IDeviceData.CloseActDbOpenDefDb() interface function and
        /// handles exceptions,
        /// </summary>
        public string CloseActDbOpenDefDb ()
        {
            try
            {
                return ((IDeviceDatabase)_deviceData).CloseActDbOpenDefDb ();
            }
            catch (Exception ex)
            {
                _log.Warn (ex);
                throw;
            }
        }

        /// <summary>
        /// Rename the actual database file. 
        /// For this task, it calls the IDeviceData.RenameDatabase() interface function and
        /// handles exceptions,
        /// </summary>
        public string RenameDatabase (string dbPath_)
        {
            try
            {
                return ((IDeviceDatabase)_deviceData).RenameDatabase (dbPath_);
            }
            catch (Exception ex)
            {
                _log.Warn (ex);
                throw;
            }
        }

        /// <summary>
        /// Delete the actual database file. Call this function only,
        /// if you know what you do.
        /// For this task, it calls the IDeviceData.DeleteDatabase() interface function and
        /// handles exceptions,
        /// </summary>
        public string DeleteDatabase ()
        {
            var name = string.Empty;

            try
            {
                // The database is closed before it is deleted; if closing throws, nothing is
                // deleted and the exception is rethrown.
                CloseDatabase ();

                // With no data interface connected the method returns an empty string rather than
                // throwing.
                if (_deviceData != null)
                {
                    name = ((IDeviceDatabase)_deviceData).DeleteDatabase ();
                }

            }
            catch (Exception ex)
            {
                _log.Warn (ex);
                throw;
            }

            return name;
        }

        /// <summary>
        /// Just close the actual database file. 
        /// For this task, it calls the IDeviceData.CloseDatabase() interface function and
        /// handles exceptions,
        /// </summary>
        public void CloseDatabase ()
        {
            // Unlike the other database calls, this one does nothing when no data interface is
            // connected and does not log exceptions.
            if (_deviceData != null)
            {
                ((IDeviceDatabase)_deviceData).CloseDatabase ();
            }
        }

        #endregion

        #region IDeviceData Member

        /// <summary>
        /// The read methods below return null and the write and delete methods return -1 when no
        /// data interface is connected, so callers must check for these values.
        /// </summary>
        public IList<DeviceDataItemsSet> GetExportData ()
        {
            return (_deviceData == null) ? null : _deviceData.GetExportData ();
        }

        /// <summary>
        /// @Soll:To get all the available devices 
        /// </summary>
        public IList<Api.Device.BusinessObjects.Devices> GetDeviceListData ()
        {
            return (_deviceData == null) ? null : _deviceData.GetDeviceListData ();
        }

        public DeviceDataItemsSet GetThisData (int devId_, EDeviceDataType devDataType_)
        {
            return (_deviceData == null) ? null : _deviceData.GetThisData (devId_, devDataType_);
        }

        /// <summary>
        /// Get device specific configuration data
        /// </summary>
        public DeviceDataItemsSet GetThisConfigureData (string fabNum_)
        {
            return (_deviceData == null) ? null : _deviceData.GetThisConfigureData (fabNum_);
        }

        public int SaveThisData (DeviceDataItemsSet devDataItemsSet_, EDeviceDataType devDataType_)
        {
            return (_deviceData == null) ? -1 : _deviceData.SaveThisData (devDataItemsSet_, devDataType_);
        }

        public int SaveThisRawData (IList<Api.Device.BusinessObjects.RawData> rawDatas_, int deviceId_)
        {
            return (_deviceData == null) ? -1 : _deviceData.SaveThisRawData (rawDatas_, deviceId_);
        }

        /// <summary>
        /// False when no data interface is connected.
        /// </summary>
        public bool SaveThisConfigData (DeviceDataItemsSet devDataItemsSet_)
        {
            return (_deviceData != null) && _deviceData.SaveThisConfigData (devDataItemsSet_);
        }

        /// <summary>
        /// @Soll:To delete a specified device information 
        /// </summary>
        /// <returns>
        /// The result of the connected data interface, or -1 if no data interface is connected.
        /// </returns>
        public int DeleteDevice (Api.Device.BusinessObjects.Devices dev_)
        {
            return (_deviceData == null) ? -1 : _deviceData.DeleteDevice (dev_);
        }

        #endregion

        #region IDevice Member

        public IList<DeviceComponent> GetDevicePluginInformation ()
        {
            // Null only before ISingletonInit.InitInstance has run; afterwards the live list is
            // returned, so later loaded plugins appear in it.
            if (_pluginHandler == null)
                return null;
            else
                return _pluginHandler.Plugins;
        }

        #endregion

    }

    /// <summary>
    /// Collects device plugins announced through PluginEvent.PluginLoaded; only those that are
    /// DeviceComponent and initialise without throwing end up in Plugins.
    /// </summary>
    internal class PluginHandler
    {
        private static readonly ILogger _log = LoggerFactory.Inst.GetLogger (typeof (PluginHandler));

        internal int Count
        {
            get
            {
                // Zero stands in for a list that is not yet created.
                return (Plugins != null) ? Plugins.Count : 0;
            }
        }

        internal IList<DeviceComponent> Plugins { get; private set; }

        internal PluginHandler ()
        {
            InitInstance ();
        }

        private void InitInstance ()
        {
            // The handler is hooked before Plugins is created, so a plugin raised during
            // construction would reach OnPluginLoaded with Plugins still null.
            PluginEvent.PluginLoaded += OnPluginLoaded;
            Plugins = new List<DeviceComponent> ();
        }

        private void OnPluginLoaded (object sender_, IPlugin iPlugin_)
        {
            // Plugins of any other type are ignored without a log entry.
            var plugin = iPlugin_ as DeviceComponent;
            if (plugin != null)
            {
                try
                {
                    _log.InfoFormat
                       (
                         "PluginHandler.OnPluginLoader: new device plugin '{0}'",
                         plugin.DeviceName
                       );

                    // InitPlugin runs before Add, so a plugin whose initialisation throws is
                    // logged and never listed; SelfTest then counts only working plugins.
                    plugin.InitPlugin ();
                    Plugins.Add (plugin);
                }
                catch (Exception ex)
                {
                    _log.Info
                       (
                         string.Format ("PluginHandler.OnPluginLoader: unable to load device plugin '{0}'",
                                        plugin.DeviceName),
                         ex
                       );
                }
            }
        }
    }
}
