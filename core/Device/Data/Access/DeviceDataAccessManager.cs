/*
 * Central access point through which device data passes between callers, the loaded device plugins
 * and the device database store. Plugins reach the Plugins list through the plugin-loaded event
 * once the ISingletonInit initialisation has run, and the store is attached through
 * ConnectInterface. SelfTest needs both, and the read methods return null when it fails. Database
 * lifecycle calls forward to the store, logging and rethrowing any exception. Read and save
 * methods take the DeviceDatabase from the store and pass it, with the plugin list, to
 * UdfDatabaseHelper. Save failures other than converter errors are wrapped as
 * TaldetecDatabaseSaveFailedException.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using Taldetec.Api;
using Taldetec.Api.Common.Events;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Database.Exception;
using Taldetec.Api.Device.BusinessObjects;
using Taldetec.Api.Device.Interfaces;
using Taldetec.Api.Exception;
using Taldetec.Api.Logging;
using Taldetec.Api.MultiLang;
using Taldetec.Api.Plugins;
using Taldetec.Device.Data.Store.DeviceDb;

namespace Taldetec.Device.Data.Access {
  using Exception = System.Exception;
  /// <summary>
  /// DeviceDataAccess-Manager: Singleton list of components
  /// </summary>
  public class DeviceDataAccessManager : Singleton<DeviceDataAccessManager>, ISingletonInit, IDeviceData, IDeviceDatabase, IArchitecture {

    private readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(DeviceDataAccessManager));

    /// <summary>
    /// Set only by ConnectInterface. Most methods below use it without a null check, so a store
    /// must be connected before they are called.
    /// </summary>
    private IDeviceDataStore _deviceDataStore; //zugriff auf DeviceData-DB-Objekt

    /// <summary>
    /// Default-Ctor
    /// </summary>
    public DeviceDataAccessManager() {
      // Plugins stays null until the ISingletonInit initialisation creates the list, so SelfTest
      // fails before that point.
      this.Plugins = null;
      this.SelfTestErrMsg = string.Empty;
    }

    public IList<DeviceComponent> Plugins { get; set; }

    /// <summary>
    /// dummy
    /// </summary>
    public void InitInstance() {
    }

    /// <summary>
    /// Plugins that are not DeviceComponent are ignored. A component whose InitPlugin throws is
    /// logged and kept out of Plugins, so only initialised components reach the database helpers.
    /// </summary>
    private void OnPluginLoaded(object sender_, IPlugin iPlugin_) {
      var component = iPlugin_ as DeviceComponent;
      if (component != null) {
        try {
          _log.InfoFormat("DeviceDataAccessManager.OnPluginLoader: new device plugin '{0}'",
            component.DeviceName
          );
          component.InitPlugin();
          this.Plugins.Add(component);
        } catch (Exception exc) {
          _log.Info(string.Format("DeviceDataAccessManager.OnPluginLoader: unable to load device plugin '{0}'",
            component.DeviceName), exc
          );
        }
      }
    }

    #region ISingletonInit Members
    /// <summary>
    /// This explicit interface implementation, not the empty public InitInstance, subscribes to
    /// plugin loading and creates the Plugins list.
    /// </summary>
    void ISingletonInit.InitInstance() {
      PluginEvent.PluginLoaded += this.OnPluginLoaded;
      this.Plugins = new List<DeviceComponent>();
    }
    #endregion

    /// <summary>
    /// A null argument is ignored and keeps any store connected earlier.
    /// </summary>
    public void ConnectInterface(IDeviceDataStore component_) {
      if (component_ != null) {
        this._deviceDataStore = component_;
      }
    }

    /// <summary>
    /// Fails when Plugins is null or empty and then leaves a message in SelfTestErrMsg. Both
    /// branches record the outcome through Tracker.
    /// </summary>
    private bool CheckPlugins() {
      bool itsOK = this.Plugins != null;
      if (itsOK) {
        itsOK = this.Plugins.Count != 0;
        Tracker.WriteToProtocol(MethodBase.GetCurrentMethod(),
          Tracker.ResultAsText(true), string.Format("Plugins.Count = {0}", this.Plugins.Count)
        );
      } else {
        Tracker.WriteToProtocol(MethodBase.GetCurrentMethod(),
          Tracker.ResultAsText(false), "Plugins is null!"
        );
      }
      if (!itsOK) {
        this.SelfTestErrMsg = ml.ml_string(142, "Unable to load any device components!");
      }
      return itsOK;
    }

    public bool IsOpen() {
      return this._deviceDataStore.GetDb().IsOpen();
    }

    public string SelfTestErrMsg { get; private set; }

    /// <summary>
    /// Clears the previous message first, so SelfTestErrMsg describes only the latest run. The
    /// plugin check runs only when a store is connected.
    /// </summary>
    public bool SelfTest() {
      this.SelfTestErrMsg = string.Empty;
      bool itsOK = this._deviceDataStore != null;
      if (itsOK) {
        //-check if there is a list of plugins
        itsOK = this.CheckPlugins();
      } else {
        Tracker.WriteToProtocol(MethodBase.GetCurrentMethod(),
          Tracker.ResultAsText(false), "_deviceDataStore is null"
        );
      }
      return itsOK;
    }

    /// <summary>
    /// Create, open, rename and delete return whatever name the store reports. Any exception is
    /// logged and rethrown with its original stack.
    /// </summary>
    public string CreateDatabase(string dbPath_) {
      string ppName;
      try {
        ppName = this._deviceDataStore.CreateDatabase(dbPath_);
      } catch (Exception exc) {
        _log.Error(exc);
        throw;
      }
      return ppName;
    }

    public string OpenDatabase(string dbPath_) {
      string ppName = string.Empty;
      try {
        ppName = this._deviceDataStore.OpenDatabase(dbPath_);
      } catch (Exception exc) {
        _log.Error(exc);
        throw;
      }
      return ppName;
    }

    /// <summary>
    /// close current GDM-DB connection, open default GDM-DB
    /// </summary>
    public string CloseActDbOpenDefDb() {
      string ppName;
      try {
        //-close current GDM-DB connection,
        ppName = this._deviceDataStore.CloseActDbOpenDefDb();
      } catch (Exception exc) {
        _log.Error(exc);
        throw;
      }
      return ppName;
    }

    public string RenameDatabase(string dbPath_) {
      string ppName;
      try {
        ppName = this._deviceDataStore.RenameDatabase(dbPath_);
      } catch (Exception exc) {
        _log.Error(exc);
        throw;
      }
      return ppName;
    }

    public string DeleteDatabase() {
      string ppName;
      try {
        ppName = this._deviceDataStore.DeleteDatabase();
      } catch (Exception exc) {
        _log.Error(exc);
        throw;
      }
      return ppName;
    }

    public void CloseDatabase() {
      this._deviceDataStore.CloseDatabase();
    }

    /// <summary>
    /// Returns null rather than throwing when SelfTest fails, so callers must check for null.
    /// </summary>
    public IList<DeviceDataItemsSet> GetExportData() {
      if (!this.SelfTest()) {
        return null;
      }
      var db = (DeviceDatabase)this._deviceDataStore.GetDb();
      UdfDatabaseHelper dbHelper = new UdfDatabaseHelper(db);
      db.CloseConnection();
      IList<DeviceDataItemsSet> dataItemSets = dbHelper.ReadAllDbData(this.Plugins, true);
      return dataItemSets;
    }

    public IList<Devices> GetDeviceListData() {
      if (!this.SelfTest()) {
        return null;
      }
      var db = (DeviceDatabase)this._deviceDataStore.GetDb();
      UdfDatabaseHelper dbHelper = new UdfDatabaseHelper(db);
      db.CloseConnection();
      return dbHelper.GetAllDevices(this.Plugins, true);
    }

    /// <summary>
    /// devDataType_ is set on the helper and selects which kind of data of device devId_ is read.
    /// </summary>
    public DeviceDataItemsSet GetThisData(int devId_, EDeviceDataType devDataType_) {
      if (!this.SelfTest()) {
        return null;
      }
      var db = (DeviceDatabase)this._deviceDataStore.GetDb();
      UdfDatabaseHelper dbHelper = new UdfDatabaseHelper(db);
      dbHelper.DeviceDataType = devDataType_;
      db.CloseConnection();
      return dbHelper.ReadOneDeviceDbData(this.Plugins, devId_);
    }

    /// <summary>
    /// fabNum_ must parse as an integer. For "12345" the helper receives 12345 and reads parameter
    /// data. "A12" or an empty string returns null without touching the database.
    /// </summary>
    public DeviceDataItemsSet GetThisConfigureData(string fabNum_) {
      if (!this.SelfTest()) {
        return null;
      }
      int fabr;
      if (int.TryParse(fabNum_, out fabr)) {
        var db = (DeviceDatabase)this._deviceDataStore.GetDb();
        UdfDatabaseHelper dbHelper = new UdfDatabaseHelper(db);
        dbHelper.DeviceDataType = EDeviceDataType.Param;
        db.CloseConnection();
        return dbHelper.ReadOneDeviceIdentDbData(this.Plugins, fabr);
      }
      return null;
    }

    /// <summary>
    /// Unlike the read methods, this does not run SelfTest. It returns -1 for a null set. Converter
    /// errors from the UDF writer pass through unchanged, any other failure becomes
    /// TaldetecDatabaseSaveFailedException, and the connection is closed in every case.
    /// </summary>
    public int SaveThisData(DeviceDataItemsSet devDataItemsSet_, EDeviceDataType devDataType_) {
      int retVal = -1;
      var db = (DeviceDatabase)this._deviceDataStore.GetDb();
      UdfDatabaseHelper dbHelper = new UdfDatabaseHelper(db);
      dbHelper.DeviceDataType = devDataType_;
      try {
        if (devDataItemsSet_ != null) {
          retVal = dbHelper.SaveDevice(devDataItemsSet_, this.Plugins);
        }
      } catch (TaldetecConverterException exc) {
        _log.Error(exc);
        throw;
      } catch (Exception exc) {
        _log.Error(exc);
        throw new TaldetecDatabaseSaveFailedException(exc, "DatabaseTable", "Devicedata");
      } finally {
        db.CloseConnection();
      }
      return retVal;
    }

    public int SaveThisRawData(IList<RawData> rawDatas_, int devId_) {
      // A null or empty list is rejected before the database is touched.
      if (rawDatas_ == null || rawDatas_.Count == 0) {
        var msg = "Data-array with expected data was empty!";
        _log.Error(msg);
        throw new ArgumentException(msg);
      }
      var retVal = 0;
      var db = (DeviceDatabase)this._deviceDataStore.GetDb();
      try {
        //-delete old raw-data, if exist
        var oldRawData = db.RawDataDao.GetRawDataByDevice(devId_);
        // Only old rows with the first entry's DataType are deleted; rows of other types stay.
        if (oldRawData.Count > 0) {
          db.RawDataDao.DeleteRawData(devId_, rawDatas_[0].DataType);
        }

        //-create new Raw-Data
        foreach (var rawData in rawDatas_) {
          // Each entry is changed in place to point at devId_. The method returns the result of
          // the last insert: for three entries, it returns what the third InsertRawData gave.
          rawData.DevID = devId_;
          var retValRawData = db.RawDataDao.InsertRawData(rawData);
          retVal = retValRawData;
        }

      } catch (Exception exc) {
        _log.Error(exc);
        throw new TaldetecDatabaseSaveFailedException(exc, "Rawdata", "Devicedata");
      } finally {
        db.CloseConnection();
      }
      return retVal;
    }

    /// <summary>
    /// Saves the set as parameter (configuration) data; true when a device row was stored.
    /// </summary>
    public bool SaveThisConfigData(DeviceDataItemsSet devDataItemsSet_) {
      return this.SaveThisData(devDataItemsSet_, EDeviceDataType.Param) > 0;
    }

    /// <summary>
    /// Deletes a single device (including udf's)
    /// </summary>
    /// <param name="dev_">the device-details</param>
    /// <returns>result of the delete operation</returns>
    public int DeleteDevice(Devices dev_) {
      int retVal = -1;
      var db = (DeviceDatabase)this._deviceDataStore.GetDb();
      UdfDatabaseHelper helper = new UdfDatabaseHelper(db);
      try {
        // Error and connection handling match SaveThisData: converter errors are rethrown as they
        // are, others are wrapped, and the connection is closed in finally.
        int check = helper.DeleteDevice(dev_);
        retVal = check;
      } catch (TaldetecConverterException exc) {
        _log.Error(exc);
        throw;
      } catch (Exception exc) {
        _log.Error(exc);
        throw new TaldetecDatabaseSaveFailedException(exc, "DatabaseTable", "Devicedata");
      } finally {
        db.CloseConnection();
      }
      return retVal;
    }

  }
}
