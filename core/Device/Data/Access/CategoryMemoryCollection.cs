using System.Collections.Generic;

using Taldetec.Api.Device.BusinessObjects;

namespace Taldetec.Device.Data.Access {
  /// <summary>
  /// List of categories
  /// </summary>
  internal class CategoryMemoryCollection : List<Category> {
    /// <summary>
    /// Device-Id
    /// </summary>
    public int DeviceId { get; private set; }

    /// <summary>
    /// Constructor
    /// </summary>
    public CategoryMemoryCollection(int deviceId_) {
      // The device id is fixed at construction; the list holds the categories of that one device.
      this.DeviceId = deviceId_;
    }
  }
}
