namespace Taldetec.Api.Data.Device {
  using System;

  /// <summary>
  /// Bit flags, so several identification checks can fail at once and combine by OR; Ok (0) means
  /// no flag is set.
  /// </summary>
  [Flags]
  public enum ECheckIdentErrors : uint {
    Ok = 0,
    Null = 0x00000001,
    Valid = 0x00000002,
    ManufacturerId = 0x00000004,
    DeviceType = 0x00000008,
    SoftwareVersion = 0x00000010,
    IdentificationNumber = 0x00000020,
    Medium = 0x00000040,
    ModelVersion = 0x00000080,
    FabricationNumber = 0x00000100,

    // names the device plugin base (029) uses
    None = Ok,
    NONE = Ok,
    CheckIdentNoError = Ok,
    NoError = Ok,
    IdentificationDiffer = IdentificationNumber,
    IDENTIFICATION_NUM = IdentificationNumber,

    // names the caloric plugin (030) uses
    OK = Ok,
  }
} //namespace Taldetec.Api.Data.Device
