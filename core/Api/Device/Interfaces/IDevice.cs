/*
 * Combines device data and database access with a list of device plugin information.
 */
using System.Collections.Generic;

namespace Taldetec.Api.Device.Interfaces {
  using Plugins;
  
  public interface IDevice : IDeviceData, IDeviceDatabase {
    IList<DeviceComponent> GetDevicePluginInformation();
  }
}
