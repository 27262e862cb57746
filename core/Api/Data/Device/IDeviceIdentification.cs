/*
 * Groups the seven data items that identify a device, and each one has a matching
 * ECheckIdentErrors flag, so a mismatch in DeviceType plus Medium reads 0x08 | 0x40 = 0x48.
 */
using Taldetec.Api.Data.DataItems;

namespace Taldetec.Api.Data.Device {
  public interface IDeviceIdentification {
    DataItemMediumBase Medium { get; }
    DataItemIdentificationNumberBase IdentificationNumber { get; }
    DataItemSoftwareVersionBase SoftwareVersion { get; }
    DataItemDeviceTypeBase DeviceType { get; }
    DataItemManufacturerBase ManufacturerId { get; }
    DataItemModelVersionBase ModelVersion { get; }
    DataItemFabricationNumberBase FabricationNumber { get; }
  }
} //namespace Taldetec.Api.Data.Device
