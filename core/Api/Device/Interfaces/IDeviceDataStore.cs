/*
 * Device storage on Devices objects: lookups by fabNum_, saves that return a bool, and access to
 * the IDatabase, the default database path, and whether the active database is the default one.
 */
namespace Taldetec.Api.Device.Interfaces {
  using System.Collections.Generic;

  using BusinessObjects;
  using Data.Interfaces;
  
  public interface IDeviceDataStore: IDeviceDatabase {
    IDatabase GetDb();
    string GetDefaultDbPath();
    bool IsActiveDbDefaultDb();

    IList<Devices> GetExportData();
    IList<Devices> GetDeviceListData();
    Devices GetThisData(string fabNum_);
    Devices GetThisConfigureData(string fabNum_);
    bool SaveThisData(Devices devices_);
    bool SaveThisConfigData(Devices devices_);
    bool SaveThisRawData(RawData rawData_);
  }
} //namespace Taldetec.Api.Device.Interfaces
