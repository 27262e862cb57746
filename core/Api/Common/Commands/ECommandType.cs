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
    // names the device designs (006) use for the same command kinds
    ResetErrorStatus = ClearDeviceErrors,
    StandardParameterize = SetToDefaultValues,
    SendInstallationTelegrams = SendRadioTelegrams,
    // names the heat device mask (040, 041) uses for the same command kinds
    Command = ReadDeviceData,
    ReadDevice = ReadDeviceData,
    DEV_READ_TEMP_DATA = ReadDeviceData,
    Work = ConfigDevice,
    Param = ConfigDevice,
    ParamDevice = ConfigDevice,
    Parameterize = ConfigDevice,
    WriteDevice = ConfigDevice,
    DEV_IDENTIFY = IdentifyAbsolute,

    // names the caloric plugin (030) uses (its session's counts: Install's (1, 1, 3) sets and 98
    // steps are its default-parameter queue's, WriteDefaultSettings' 45 its installation telegrams')
    ReadParam = ReadDeviceData,
    WriteAndRestart = ConfigDevice,
    WriteAndContinue = CloneDevice,
    WriteDefaultSettings = SendRadioTelegrams,
    Install = SetToDefaultValues,

    // names the water plugin (033) uses (its progress steps per kind; Test is the mask's read)
    Program = ConfigDevice,
    IdNumber = CloneDevice,
    CutoffDate = SendRadioTelegrams,
    Test = ReadDeviceData,
    Dump = SetToDefaultValues,

    // the read-out of the device masks (004) identifies the device and reads its data
    IdentifyAbsolute = ReadDeviceData,

    // device interactions of the device masks that read or write no device data of their own
    IdentifyQuick = 8,
    LoadDeviceParameter = 9,
    MpWriteSensor = 10,
    ChangeDeviceName = 11,
    ManualRadioGeneration = 12,
    ReadRadioTelegrams = 13,
    ReadRadioTelegramsLegacy = 14,
    // names the heat plugin (031) uses; the heat meter has no reset or EV mode commands of its own
    ReadParameterOk = ReadDeviceData,
    WriteParameterOk = ConfigDevice,
    SetResetOne = 15,
    SetResetAll = 16,
    SetResetAllChannels = 17,
    SetEvModus = 18,
    // names the module plugin (032) uses for the commands of its mask: ReadParams and
    // WriteParams are the single and the multi configure (both read, then write parameters),
    // UpdateValue the clear errors only water modules have
    ReadAllData = ReadDeviceData,
    ReadParams = ConfigDevice,
    WriteParams = CloneDevice,
    UpdateValue = ClearDeviceErrors,
    SetDefaults = SetToDefaultValues,
    InstallDevice = SendRadioTelegrams,

  }
}
