using System.Collections.Generic;

using Taldetec.Api.Device.BusinessObjects;

namespace Taldetec.Device.Data.Access {
  /// <summary>
  /// Liste der UDFs
  /// </summary>
  public class UdfMemoryCollection : List<Udfs> {
    public int DeviceId { get; private set; }

    /// <summary>
    /// Constructor
    /// </summary>
    public UdfMemoryCollection(int devId_) {
      // The device id is fixed at construction; the list holds the UDFs of that one device.
      this.DeviceId = devId_;
    }
  }
}
