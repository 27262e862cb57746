/*
 * Assigns the numeric identifiers of main-program, device-plugin and menu commands, and adds alias
 * names that other libraries use for the same numbers. Members without an explicit value count up
 * from the member before them. Many names share one number, either through a repeated literal or
 * by being set to another member. Because members with equal values are the same enum value, a
 * switch can use only one of them per case label, and converting a number back to text gives just
 * one of the names.
 */
namespace Taldetec.Api.Common.Commands
{
  /// <summary>
  /// Command identifier--they are overridable for each program.
  /// </summary>
  public enum ECommandId
  {
    None = 0,

    // Main program commands
    // -------
    ApplicationStart = 2,
    /// <summary>
    /// Counts up from ApplicationStart, so MdiChildClosed is 3, LastMdiChildClosed 4, and so on up
    /// to ActionFinishedNotify at 8.
    /// </summary>
    MdiChildClosed,
    LastMdiChildClosed,
    CopyNotify,
    ClipboardNotify,
    UpdateGuiNotify,
    ActionFinishedNotify,

    // New device plugin commands
    // --------

    StartReading = 30,               // ReadDeviceData
    /// <summary>
    /// StopReading is 31, one above StartReading.
    /// </summary>
    StopReading,                     // StopReadDeviceData

    /// <summary>
    /// UpdateData2 follows as 42 and DevParameterizingMp as 43.
    /// </summary>
    DevParameterizing = 41,
    UpdateData2,
    DevParameterizingMp,

    /// <summary>
    /// WriteData1 and WriteDataMp both hold 51, so the runtime cannot tell them apart.
    /// </summary>
    WriteData1 = 51,                   // WriteData_1 (1) Obsolete
    WriteDataMp = 51,                  // WriteData_mp (configure)

    /// <summary>
    /// InitializeDevice and WriteDefaultSettings follow as 56 and 57.
    /// </summary>
    ClearDeviceErrors = 55,          // ClearDeviceErrors
    InitializeDevice,                // InitializeDeviceCmd
    WriteDefaultSettings,            // SetDefaultsCmd

    Copy = 70,                       // Copy
    Cut,                             // Cut
    Paste,                           // Paste

    // Plugin communication command. Uses event.
    CommunicationSetup = 80,         // CommunicationSetupCommand           

    /// <summary>
    /// The menu command numbers below all lie above this value.
    /// </summary>
    DefaultCommandStart = 100,

    FileNew = 101,
    FileOpen = 102,
    FileClose = 103,
    FileSave = 104,
    FileSaveAs = 105,
    FileRename = 106,
    FileDelete = 107,
    FileExport = 108,
    FileExportTypes = 109,
    FileExit = 110,

    /// <summary>
    /// EditCut through EditDelete reuse 101 to 104, the values of FileNew through FileSave, so each
    /// Edit value equals a File value.
    /// </summary>
    EditCut = 101,
    EditCopy = 102,
    EditPaste = 103,
    EditDelete = 104,

    ViewShowDeviceList = 201,
    ViewShowToolbar = 202,
    ViewShowStatusbar = 203,
    ViewShowParameterDescription = 204,
    ViewShowDeviceSelection = 205,

    DeviceNewDevice = 301,
    DeleteDevice = 302,

    Action = 400,
    /// <summary>
    /// The implicit members that follow run from 402 (ActionConfigureDevice) to 408
    /// (ActionDeviceSetDefaults).
    /// </summary>
    ActionReadParameterizationData = 401,
    ActionConfigureDevice,
    ActionConfigureMultiDevices,
    ActionReadDeviceData,
    ActionStopReadDeviceData,
    ActionClearDeviceError,
    ActionInitializeDevice,
    ActionDeviceSetDefaults,

    ToolsExternals = 501,
    ToolsExternalsEditor,
    ToolsExternalsCalculator,
    ToolsOptions,

    WindowTileHorizontal = 601,
    WindowTileVertical,
    WindowCascade,
    WindowClose,
    WindowCloseAll,

    HelpContent = 701,
    HelpIndex,
    HelpSearch,
    HelpSupport,
    HelpAbout,

    // Names the commands of the GUI library use for the ids above
    // --------
    ReadDeviceData = StartReading,
    /// <summary>
    /// Like every alias below, this takes its target's number (30 here), so it matches StartReading
    /// in any comparison.
    /// </summary>
    cIDC_READ = StartReading,        // name the device plugin base (029) uses
    EditData = DevParameterizing,
    EditParameterizedDataRemote = DevParameterizing,
    CloneDevice = DevParameterizingMp,
    EditParameterizedDataRemoteMp = DevParameterizingMp,
    WriteParameterizedData = WriteDataMp,
    SendRadioTelegrams = InitializeDevice,
    SetToDefault = WriteDefaultSettings,

    CreateDatabase = FileNew,
    OpenDatabase = FileOpen,
    CloseDatabase = FileClose,
    SaveDatabase = FileSave,
    RenameDatabase = FileRename,
    DeleteDatabase = FileDelete,
    ExportExecute = FileExport,
    CmdExportData = FileExport,

    VIEW_DEVICELIST = ViewShowDeviceList,
    VIEW_TOOLBAR = ViewShowToolbar,
    VIEW_STATUSBAR = ViewShowStatusbar,
    VIEW_SHOW_DEVS = ViewShowDeviceSelection,

    DetectCurrentDevice = ActionReadParameterizationData,

    ExternalEditor = ToolsExternalsEditor,
    ExternalCalculator = ToolsExternalsCalculator,

    WINDOW_TILE_HOR = WindowTileHorizontal,
    WINDOW_TILE_VER = WindowTileVertical,
    WINDOW_CASCADE = WindowCascade,

    SupportAbout = HelpSupport,

    // names the heat device mask (040, 041) uses for the read and the parameterising command
    ReadData = StartReading,
    ReadDevImageCmd = StartReading,
    Edit = DevParameterizing,
    WriteDevImageCmd = DevParameterizing,
  }
}
