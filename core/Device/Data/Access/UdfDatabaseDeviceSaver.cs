using System;
using System.Collections.Generic;
using System.Linq;

using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Device.BusinessObjects;
using Taldetec.Api.Device.Interfaces;
using Taldetec.Api.Plugins;
using Taldetec.Api.Logging;
using Taldetec.Device.Data.Store.DeviceDb;

namespace Taldetec.Device.Data.Access {
  /// <summary>
  /// Helper class for writing a PlugIn object to SQL database
  /// </summary>
  public class UdfDatabaseDeviceSaver {

    private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(UdfDatabaseDeviceSaver));

    private readonly DeviceDatabase _devDb; //db object
    private readonly EDeviceDataType _deviceDataType;

    /// <summary>
    /// Constructor
    /// </summary>
    public UdfDatabaseDeviceSaver(DeviceDatabase db_, EDeviceDataType deviceDataType_) {
      this._devDb = db_;
      this._deviceDataType = deviceDataType_;
    }

    //###############################
    //schreibt ein PlugIn-Objekt in die Datenbank
    //Rückgabe: DeviceID
    public int Save(DeviceDataItemsSet items_, IList<DeviceComponent> availPlugins_) {
      bool useLocalDbTransaction;
      // When the caller already holds a transaction, useLocalDbTransaction is true and the
      // connection is left open for that caller to close.
      this._devDb.OpenConnection(out useLocalDbTransaction, false);
      int devId = -1;
      try {
        // SetupDevice writes the device row and stores its id in items_.DeviceId; SaveDevice reads
        // that id back, so the order of these two calls matters.
        devId = this.SetupDevice(items_, availPlugins_);
        devId = this.SaveDevice(items_);
      } finally {
        // The connection is closed only when it was opened here, also after an exception.
        if (!useLocalDbTransaction) {
          if (this._devDb != null) {
            this._devDb.CloseConnection();
          }
        }
      }
      return devId;
    }

    //###############################
    //schreibt ein PlugIn-Device-Objekt in die db
    //Rückgabe: DeviceID
    int SetupDevice(DeviceDataItemsSet items_, IList<DeviceComponent> availPlugins_) {
      Devices device = this.CreateDevice(items_);
      this.SetPluginVersion(device, items_.PluginId, availPlugins_);
      //write device
      int devId = this.ReplaceExistingDevice(device);
      // The id may belong to an existing row that was overwritten, so the set must carry the id
      // that was actually stored.
      items_.DeviceId = devId; //-> merken, kann sein, dass ein bestehendes Objekt ausgetauscht wurde!
      //-----------------------
      return devId;
    }

    /// <summary>
    /// Maps a DeviceDataItemSet object to a "normal" Device object
    /// </summary>
    /// <param name="items_">source-object</param>
    /// <returns>destionation-object</returns>
    private Devices CreateDevice(DeviceDataItemsSet items_) {
      string modelVersion = this.GetFieldValue(items_.ModelVersion);
      string identificationNumber = this.GetFieldValueIfValid(items_.IdentificationNumber);
      string fabricationNumber = this.GetFieldValueIfValid(items_.FabricationNumber);
      // When only one of the two numbers is valid it fills the other, so duplicate checks and
      // lookups find the device by either number.
      if (string.IsNullOrWhiteSpace(identificationNumber) && !string.IsNullOrWhiteSpace(fabricationNumber)) {
        // Set identification-number to the fabrication-number.
        identificationNumber = fabricationNumber;
      } else if (string.IsNullOrWhiteSpace(fabricationNumber) && !string.IsNullOrWhiteSpace(identificationNumber)) {
        // Set fabrication-number to the identification-number.
        fabricationNumber = identificationNumber;
      }
      string manufacturer = this.GetFieldValue(items_.ManufacturerId);
      string medium = this.GetFieldValue(items_.Medium);
      string softwareVersion = this.GetFieldValue(items_.SoftwareVersion);
      int pluginId = items_.PluginId;
      var device = new Devices(modelVersion, identificationNumber, fabricationNumber,
        manufacturer, medium, softwareVersion, pluginId, DateTime.Now
      );
      return device;
    }

    /// <summary>
    /// Extracts the string value of a data-property
    /// </summary>
    /// <param name="dataItem_">the order-info</param>
    /// <returns>the result-value</returns>
    private string GetFieldValue(DataItemValueBase dataItem_) {
      var fieldValue = string.Empty;
      if (dataItem_ != null) {
        var itemValue = this.GetValue(dataItem_);
        // A conversion result that is not a string gives null here, not an empty string.
        fieldValue = itemValue as string;
      }
      return fieldValue;
    }

    /// <summary>
    /// Unlike GetFieldValue, an invalid item gives an empty string, so unreliable identity numbers
    /// never reach the device row.
    /// </summary>
    private string GetFieldValueIfValid(DataItemValueBase dataItem_) {
      var fieldValue = string.Empty;
      if (dataItem_ != null && dataItem_.Valid) {
        var itemValue = this.GetValue(dataItem_);
        fieldValue = itemValue as string;
      }
      return fieldValue;
    }

    /// <summary>
    /// Fills the plugin-version from the plugin
    /// </summary>
    /// <param name="device_">device-object tog et the plugin-version</param>
    /// <param name="pluginId_">id of the plugin to get the version from</param>
    /// <param name="availPlugins_">list of plugins</param>
    private void SetPluginVersion(Devices device_, int pluginId_, IList<DeviceComponent> availPlugins_) {
      var plugin = availPlugins_.FirstOrDefault(plugin_ => plugin_.Id == pluginId_);
      // A plugin version of 0 or less, or an unknown plugin id, leaves the device's own version
      // untouched.
      if (plugin != null && plugin.PluginVersion > 0) {
        device_.PluginVersion = plugin.PluginVersion;
      }
    }

    //prüft ob device bereits vorhanden
    //wenn ja: dann wird bestehendes Device-Objekt überschrieben
    //Rückgabe: DeviceID
    int ReplaceExistingDevice(Devices device_) {
      int devId;
      int existDevId = 0;
      // Other data types keep existDevId at 0 and are always inserted as new devices.
      switch (this._deviceDataType) {
        case EDeviceDataType.Read:
          existDevId = this._devDb.DeviceDao.CheckDuplicateReadOut(device_);
          break;
        case EDeviceDataType.Param:
          existDevId = this._devDb.DeviceDao.CheckDuplicateParam(device_);
          break;
      }
      if (existDevId > 0) {
        device_.Id = existDevId;
        device_.TimeStamp = DateTime.Now;
        devId = this._devDb.DeviceDao.UpdateDevice(device_);
        //-> cascading dependencies-Table and data (wichtig wegen FremdSchlüssel!!)
        this._devDb.UdfDao.DeleteUdf(device_.Id, (int)this._deviceDataType);
        this._devDb.DependencyDao.DeleteDependency(device_);
        // If the update failed, the device row is deleted and inserted again, which gives it a new
        // id.
        if (devId <= 0) {
          this._devDb.DeviceDao.DeleteDevice(device_);
          devId = this._devDb.DeviceDao.InsertDevice(device_);
        }
      } else {
        devId = this._devDb.DeviceDao.InsertDevice(device_);
      }
      return devId;
    }

    int SaveDevice(DeviceDataItemsSet items_) {
      int devId = items_.DeviceId;
      // A failed insert or update leaves no positive id; nothing else is written and -1 is
      // returned.
      if (devId > 0) {
        _log.DebugFormat("Save #{0}: IdNr={1}, Fbr={2}, Medium={3}",
          devId, items_.IdentificationNumber, items_.FabricationNumber, items_.Medium);
        this.CreateDeviceDependencies(items_);
        this.WriteDeviceItems(items_);
      } else {
        devId = -1;
      }
      return devId;
    }

    //Creates Dependencies from the devicedataItemsSet
    void CreateDeviceDependencies(DeviceDataItemsSet items_) {
      DataItemDependencies dependencies = items_.DataItemDependencies;
      if (dependencies != null) {
        int devId = items_.DeviceId;
        // Each entry becomes one dependency row for this device, with the key and value stored as
        // given.
        foreach (KeyValuePair<int, int> entry in dependencies) {
          var dependency = new Dependency(devId, entry.Key, entry.Value);
          this._devDb.DependencyDao.InsertDependecy(dependency);
        }
      }
    }

    ///<summary>
    ///schreibt die UDF Objekte aus der der items_ variable in die Datenbank
    ///</summary>
    void WriteDeviceItems(DeviceDataItemsSet items_) {
      int devId = items_.DeviceId;
      foreach (DataItem dataItem in items_.Items) {
        // Top-level items have parent id 0; child items get the id of their parent UDF.
        this.WriteUdfItems(this._devDb, dataItem, devId, 0);  //0=parentId
      }
    }

    /// <summary>
    /// Get the value from the order-info
    /// </summary>
    /// <param name="dataItemValue_">the spcific value-type</param>
    /// <returns>the value to cast to any other type</returns>
    object GetValue(DataItemValueBase dataItemValue_) {
      DataItemValueBase diValue = dataItemValue_;
      // The converter comes from the item's type, so the result depends on which converter that
      // type registers.
      System.ComponentModel.TypeConverter converter = System.ComponentModel.TypeDescriptor.GetConverter(diValue);
      object o = converter.ConvertTo(diValue, typeof(DbString));
      return o;
    }

    //###############################
    //schreibt ein UDF-Objekt in die tblUdf
    //parentId_ verweist auf übergeordnetes UDF
    //Rückgabe: erfolgreich durchgelaufen?
    private bool WriteUdfItems(DeviceDatabase devDb_, DataItem dataItem_, int devId_, int parentId_) {
      var writer = new UdfDatabaseWriter(devDb_, devId_, this._deviceDataType);
      var retVal = writer.Write(dataItem_, parentId_);
      return retVal;
    }
  }
}
