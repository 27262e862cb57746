namespace Taldetec.Api.Device.Interfaces {
  /// <summary>
  /// Explicit values, starting at 1, so 0 is never a valid data type.
  /// </summary>
  public enum EDeviceDataType {
    Read = 1,
    Param = 2,

    // names the GUI library uses for the same data kinds
    Measurement = Read,
    ScanReport = Read,
    Device = Read,
    Configuration = Param,
    Params = Param,
    // names the heat device mask (040, 041) uses
    ReadData = Read,
    Config = Param,
    ParamData = Param,
  }
} //namespace Taldetec.Api.Device.Interfaces
