namespace Taldetec.Api.Common.Commands
{
  /// <summary>
  /// Command type.
  /// </summary>
  public enum ECommandType
  {
    /// <summary>
    /// The numbers may be stored or exchanged, so existing values must not be reassigned.
    /// </summary>
    None            = 0,

    ReadDeviceData  = 1,
    ConfigDevice    = 2,
    CloneDevice     = 3,
    ClearDeviceErrors = 4,
    SetToDefaultValues = 5,
    SendRadioTelegrams = 6,

    // names the GUI library uses for the same command kinds
    NONE = None,
    Unknown = None,
    Read = ReadDeviceData,
    ReadOut = ReadDeviceData,
    Config = ConfigDevice,
    Configuring = ConfigDevice,
    Clone = CloneDevice,
    MultiConfiguring = CloneDevice,
    ClearErrors = ClearDeviceErrors,
    SetToDefault = SetToDefaultValues,

    // device interactions of the device masks that read or write no device data of their own
    IdentifyAbsolute = 7,
    IdentifyQuick = 8,
    LoadDeviceParameter = 9,
    MpWriteSensor = 10,
    ChangeDeviceName = 11,
    ManualRadioGeneration = 12,
    ReadRadioTelegrams = 13,
    ReadRadioTelegramsLegacy = 14,

  }
}
