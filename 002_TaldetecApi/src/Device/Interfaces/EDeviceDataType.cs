namespace Taldetec.Api.Device.Interfaces {
  /// <summary>
  /// Explicit values, starting at 1, so 0 is never a valid data type.
  /// </summary>
  public enum EDeviceDataType {
    Read = 1,
    Param = 2,
  }
} //namespace Taldetec.Api.Device.Interfaces
