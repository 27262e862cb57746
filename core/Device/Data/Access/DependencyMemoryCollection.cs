using System.Collections.Generic;

using Taldetec.Api.Device.BusinessObjects;

namespace Taldetec.Device.Data.Access {
  /// <summary>
  /// List of dependencies
  /// </summary>
  public class DependencyMemoryCollection : List<Dependency> {
    private int deviceId;
    /// <summary>
    /// Device-Id
    /// </summary>
    public int DeviceId {
      // The device id is fixed at construction; the list holds the dependencies of that one
      // device.
      get { return deviceId; }
    }

    /// <summary>
    /// Constructor
    /// </summary>
    public DependencyMemoryCollection(int deviceId) {
      this.deviceId = deviceId;
    }
  }
}
