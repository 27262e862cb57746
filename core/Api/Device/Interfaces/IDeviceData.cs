/*
 * Handles device data as DeviceDataItemsSet objects: the device list, export data, loading by id
 * or by fabNum_, saving read, raw and configuration data, and deletion.
 */
namespace Taldetec.Api.Device.Interfaces {
  using Data.Device;
  using System.Collections.Generic;
  using BusinessObjects;

  public interface IDeviceData: IDeviceDatabase {
    IList<DeviceDataItemsSet> GetExportData();

    IList<Devices> GetDeviceListData();
    /// <summary>
    /// The EDeviceDataType aliases share values, so Config, Configuration and Params all select
    /// Param (2).
    /// </summary>
    DeviceDataItemsSet GetThisData(int devId_, EDeviceDataType devDataType_);
    DeviceDataItemsSet GetThisConfigureData(string fabNum_);
    int SaveThisData(DeviceDataItemsSet devDataItemsSet_, EDeviceDataType devDataType_);
    int SaveThisRawData(IList<RawData> rawDatas_, int deviceId_);
    bool SaveThisConfigData(DeviceDataItemsSet devDataItemsSet_);
    int DeleteDevice(Devices dev_);
  }
} //namespace Taldetec.Api.Device.Interfaces
