namespace Taldetec.Api.Threading {
  /// <summary>
  /// Action codes run in background; Nothing is 0.
  /// </summary>
  public enum EAction {
    Nothing,
    DEVICE_SETTING,
    EXECUTE_CONNECTION,

    READ_COMMUNICATION,
    WRITE_COMMUNICATION,

    INIT_ACTION_READ,
    MAIN_ACTION_READ,
    PARAM_ACTION_READ,

    MAIN_ACTION_WRITE,
    SEARCH_CHANGED_DATA,
    VERIFY_DATA,

    DEVICE_CLEAR_ERRORS,
    DEVICE_INSTALLATION,
    DEVICE_DEF_SETTINGS,

    PRODUCE_READ_DATA,
    PRODUCE_PARAM_DATA,

    CHECK_COMPATIBILITY,
    CLOSE_SESSION,
    // the start of a device queue (042 DeviceExecQueue), paired with the session's UpdateReadOnlyData at its end
    ProcessingOfTelegram = DEVICE_INTERACTION,
    /// <summary>
    /// Set explicitly to 30, so codes up to 29 stay free.
    /// </summary>
    DEVICE_INTERACTION = 30,

    /// <summary>
    /// Codes from 100 are meant for user actions.
    /// </summary>
    USER_ACTION_START = 100,

    // names the GUI library uses for the same actions
    None = Nothing,
    Executing = DEVICE_INTERACTION,
    OpenConnection = EXECUTE_CONNECTION,
    Connect = EXECUTE_CONNECTION,
    Read = MAIN_ACTION_READ,
    Write = MAIN_ACTION_WRITE,
    Verify = VERIFY_DATA,
    ClearErrors = DEVICE_CLEAR_ERRORS,
    SendRadioTelegrams = DEVICE_INSTALLATION,
    SetToDefault = DEVICE_DEF_SETTINGS,
    // names the caloric plugin (030) uses
    SetSetting = DEVICE_SETTING,
    DeviceReadAll = MAIN_ACTION_READ,
    DevActionReadParameterizing = PARAM_ACTION_READ,
    DevActionWriteParameterizing = MAIN_ACTION_WRITE,
    DeviceClearErrors = DEVICE_CLEAR_ERRORS,
    DeviceInstallationOfDevice = DEVICE_INSTALLATION,
    DeviceDefaultSettings = DEVICE_DEF_SETTINGS,
    DevDefaultSettings = DEVICE_DEF_SETTINGS,

    // names the device plugin base (029) uses
    Idle = Nothing,
    InitializeBlock = EXECUTE_CONNECTION,
    READ_CHANGED_DATA = SEARCH_CHANGED_DATA,
    CheckDataCompatibility = CHECK_COMPATIBILITY,
    Checker = CHECK_COMPATIBILITY,
    UpdateReadOnlyData = DEVICE_INTERACTION,
    // names the heat device mask (040, 041) uses; AutoComplete is the whole command
    AutoComplete = DEVICE_INTERACTION,
    Unknown = Nothing,
    ChannelConnect = EXECUTE_CONNECTION,
    EstablishConnection = EXECUTE_CONNECTION,
    ConfigDevice = DEVICE_SETTING,
    ReadFromDevice = MAIN_ACTION_READ,
    WriteDataIndoDevice = MAIN_ACTION_WRITE,
    VerifyData = VERIFY_DATA,
    ResetDevice = DEVICE_CLEAR_ERRORS,
    Shutdown = CLOSE_SESSION,
    // names the water plugin (033) uses; its queues compare ReadParam, WriteDefSetting and
    // WriteParamCompleted with the DataId of the item sets its execs raise (parameters read: W,
    // default settings written: Wp, the identification the connection reads: I)
    ReadParam = (int)Data.DataItems.EDataType.W,
    WriteDefSetting = (int)Data.DataItems.EDataType.Wp,
    WriteParamData = MAIN_ACTION_WRITE,
    WriteParamCompleted = (int)Data.DataItems.EDataType.I,
    WriteDeviceInstallation = DEVICE_INSTALLATION,
    WriteDefaultSettings = DEVICE_DEF_SETTINGS,
    Stop = DEVICE_SETTING,
    // names the heat plugin (031) uses
    ReadAll = MAIN_ACTION_READ,
    RTR_ReadParameterize = PARAM_ACTION_READ,
    RTR_WriteParameterize = MAIN_ACTION_WRITE,
    // names the module plugin (032) uses; InitializeDevice carries the plugin's device settings
    ReadAllData = MAIN_ACTION_READ,
    eReadAll = PRODUCE_READ_DATA,
    eReadPrmData = PARAM_ACTION_READ,
    SetConfiguration = MAIN_ACTION_WRITE,
    WriteData = MAIN_ACTION_WRITE,
    SetInstallationParameters = DEVICE_INSTALLATION,
    DefSet = DEVICE_DEF_SETTINGS,
    InitializeDevice = DEVICE_SETTING,
    }
}
