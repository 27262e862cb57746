/*
 * Four one-property interfaces, each exposing a DeviceDataItemsSet. The configuration and write
 * data sets are settable, while the device and identification data sets are read-only.
 */
using Taldetec.Api.Data.Device;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Design.Base.Common.Properties
{
  public interface IPropertyConfigData
  {
    #region Property

    DeviceDataItemsSet ConfigData { get; set; }

    #endregion Property
  }

  public interface IPropertyDeviceData
  {
    #region Property

    DeviceDataItemsSet DeviceData { get; }

    #endregion Property
  }

  public interface IPropertyDeviceDataForWriteMp
  {
    #region Property

    DeviceDataItemsSet DeviceDataForWriteMp { get; set; }

    #endregion Property
  }

  public interface IPropertyIdentificationData
  {
    #region Property

    DeviceDataItemsSet IdentifyData { get; }

    #endregion Property
  }
}
