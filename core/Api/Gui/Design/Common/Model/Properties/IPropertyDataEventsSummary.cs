namespace Taldetec.Api.Gui.Design.Common.Model.Properties
{
  /// <summary>
  /// All events that hand over data read from a device: identification, device, configuration
  /// and raw data.
  /// </summary>
  public interface IPropertyDataEventsSummary : IPropertyDataEventIdentifyDataReceived,
                                                IPropertyDataEventDeviceDataReceived,
                                                IPropertyDataEventConfigDataReceived,
                                                IPropertyDataEventRawDataReceived
  {
  }
}
