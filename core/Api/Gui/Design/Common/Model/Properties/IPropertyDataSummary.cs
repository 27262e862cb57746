using Taldetec.Api.Gui.Design.Base.Common.Properties;

namespace Taldetec.Api.Gui.Design.Common.Model.Properties
{
  /// <summary>
  /// All data sets a device model holds: identification, device, configuration and the data to
  /// write to several devices.
  /// </summary>
  public interface IPropertyDataSummary : IPropertyIdentificationData,
                                          IPropertyDeviceData,
                                          IPropertyConfigData,
                                          IPropertyDeviceDataForWriteMp
  {
  }
}
