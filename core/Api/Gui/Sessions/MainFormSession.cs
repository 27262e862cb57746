/*
 * Builds the main MDI window's menu bar, toolbar and device-selection panel, and connects each
 * entry to a reusable command object. Init reads the program settings once, creates the menus and
 * toolbar, attaches SetParameters handlers to the commands and subscribes to form, channel and
 * global events. The form's Load event then restores toolbar and status bar visibility and opens
 * the last database, and Shown builds one open/delete command pair for each supported device
 * plugin. Dialog commands hand over to database or export commands through NextExec, and those
 * commands copy the chosen path back from the dialog command. Closing can ask for confirmation and
 * writes bar visibility and the database path back to the program settings.
 */
using Taldetec.Api.Gui.Commands;
using Taldetec.Api.Gui.DeviceSelection;
using Taldetec.Api.Gui.Elements;
using Taldetec.Api.Gui.Extensions;
using Taldetec.Api.Gui.Forms;
using Taldetec.Api.Gui.Forms.OptionForm;
using Taldetec.Api.Gui.Properties;
using Taldetec.Api.Logging;
using Taldetec.Communication;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Taldetec.Api.Oem;
using Taldetec.Api.Common.Events;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Common;
using Taldetec.Api.Common.Commands;
using Taldetec.Api.Common.NewCommands;
using Taldetec.Api.Common.Communication;
using Taldetec.Api.Device.BusinessObjects;
using Taldetec.Api.Gui.Design.Common.View.Pattern.Interfaces;
using Taldetec.Api.Gui.Design.Common;
using Taldetec.Api.Settings;
using Taldetec.Api.Settings.BusinessObjects;
using Taldetec.Api.Plugins;
using Taldetec.Api.WinApi;
using Taldetec.Framework;
using Taldetec.Language;
using Taldetec.Presentation.Pattern.View.Interfaces;


namespace Taldetec.Api.Gui.Sessions
{
    public sealed class MainFormSession : NotificationFormSession
    {

        #region declarations

        /// <summary>
        /// Set by the ApplicationRestarting event and never reset in this class. While it is true,
        /// OnMainFormClosing skips the exit question, so a restart is not held up by a Yes/No
        /// prompt.
        /// </summary>
        private bool _isApplicationRestarting;

        /// <summary>
        /// Upper bound checked against GetOpenDeviceCount. A new mask opens only while the count is
        /// below this value: with 14 masks open a 15th is created, and with 15 open the next
        /// request is refused with a message.
        /// </summary>
        private const int MaxDeviceMasks = 15;

        #region menu

        /// <summary>
        /// Menu bar items created by the Create...Menu methods during Init.
        /// RegisterMenuEventHandler and OnLoadMainForm use these fields, so the items must be built
        /// before either of them runs.
        /// </summary>
        private ToolStripMenuItem _mbrFile;

        private ToolStripMenuItem _mbrFileNewDatabase;
        private ToolStripMenuItem _mbrFileOpenDatabase;
        private ToolStripMenuItem _mbrFileCloseDatabase;
        private ToolStripMenuItem _mbrFileRenameDatabase;
        private ToolStripMenuItem _mbrFileDeleteDatabase;

        private ToolStripMenuItem _mbrFileExportData;

        private ToolStripMenuItem _mbrFileExit;

        private ToolStripMenuItem _mbrEdit;

        private ToolStripMenuItem _mbrEditCut;
        private ToolStripMenuItem _mbrEditCopy;
        private ToolStripMenuItem _mbrEditPaste;
        private ToolStripMenuItem _mbrEditRemove;

        private ToolStripMenuItem _mbrView;

        private ToolStripMenuItem _mbrViewToolbar;
        private ToolStripMenuItem _mbrViewStatusbar;

        private ToolStripMenuItem _mbrViewShowParameterDescription;

        /// <summary>
        /// One item per device icon size. Each is bound to a ViewShowDeviceSelectionCommand that
        /// carries its size, and each is checked at creation when that size equals the stored
        /// OptDeviceIconSize.
        /// </summary>
        private ToolStripMenuItem _mbrViewDeviceSelectionHidden;
        private ToolStripMenuItem _mbrViewDeviceSelectionSmall;
        private ToolStripMenuItem _mbrViewDeviceSelectionNormal;
        private ToolStripMenuItem _mbrViewDeviceSelectionLarge;
 
        private ToolStripMenuItem _mbrDevices;
        private ToolStripMenuItem _mbrDevicesList;
        
        private ToolStripMenuItem _mbrAction;
        private ToolStripMenuItem _mbrActionIdentifyDevice;
        private ToolStripMenuItem _mbrActionOpenDeviceConfiguration;

        private ToolStripMenuItem _mbrTools;
        private ToolStripMenuItem _mbrToolsExternals;
        private ToolStripMenuItem _mbrToolsExternalsEditor;
        private ToolStripMenuItem _mbrToolsExternalsCalculator;
        private ToolStripMenuItem _mbrToolsOptions;

        private ToolStripMenuItem _mbrWindow;
        private ToolStripMenuItem _mbrWindowTileHorizontal;
        private ToolStripMenuItem _mbrWindowTileVertical;
        private ToolStripMenuItem _mbrWindowCascade;
        private ToolStripMenuItem _mbrWindowClose;
        private ToolStripMenuItem _mbrWindowCloseAll;

        private ToolStripMenuItem _mbrHelp;
        private ToolStripMenuItem _mbrHelpContent;
        private ToolStripMenuItem _mbrHelpSearch;
        private ToolStripMenuItem _mbrHelpSupport;
        private ToolStripMenuItem _mbrHelpAbout;
        #endregion

        #region tool bar

        /// <summary>
        /// Toolbar buttons reuse the command instances of the matching menu items. One set of
        /// SetParameters handlers therefore serves both the menu and the toolbar, except for the
        /// Readout button, which has its own detection command.
        /// </summary>
        private ToolStripButton _tbrFileNewDatabase;
        private ToolStripButton _tbrFileOpenDatabase;
        private ToolStripButton _tbrFileRenameDatabase;
        private ToolStripButton _tbrFileDeleteDatabase;
        private ToolStripButton _tbrFileExportData;
        private ToolStripButton _tbrActionIdentifyDevice;
        private ToolStripButton _tbrActionOpenDeviceConfiguration;
        private ToolStripButton _tbrToolsOptions;
        private ToolStripButton _tbrHelp;
        private ToolStripButton _tbrHelpAbout;

        #endregion

        /// <summary>
        /// Dialog filter in the "description|pattern" form that the file dialog commands expect.
        /// The dialogs set FilterIndex to 1, which selects its first and only pair, because the
        /// index is 1-based.
        /// </summary>
        private readonly string _defaultFileOpenFilter = Taldetec.Api.ml.ml_string(126, "Device and consumption data|*.devices");

        /// <summary>
        /// Chooses the layout built in AddDeviceListControlToMainForm. False gives a single
        /// ResizePanel with an arrow image, and true adds separate left and right ResizeElement
        /// controls around the panel.
        /// </summary>
        private bool _useFlapResizeElements = false;
        
        /// <summary>
        /// Filled with the four icon-size commands in CreateViewMenu and handed to the ResizePanel.
        /// CreateViewMenu, which runs in Init, must therefore run before
        /// CreateDynamicDeviceControls, which runs on Shown.
        /// </summary>
        private List<ViewShowDeviceSelectionCommand> _resizeCommands = new List<ViewShowDeviceSelectionCommand>();
        #region commands

        /// <summary>
        /// Each command object lives for the whole session and is reused on every invocation. Its
        /// per-call properties are refilled by the SetParameters handlers registered in
        /// RegisterCommandInitialize.
        /// </summary>
        private readonly SaveFileDialogCommand _fileNewDialogCommand = new SaveFileDialogCommand();
        private readonly CreateDatabaseCommand _fileNewDatabaseCommand = new CreateDatabaseCommand();
        private readonly OpenFileDialogCommand _fileOpenDialogCommand = new OpenFileDialogCommand();
        private readonly OpenDatabaseCommand _fileOpenDatabaseCommand = new OpenDatabaseCommand();
        private readonly CloseDatabaseCommand _fileCloseCommand = new CloseDatabaseCommand();
        private readonly SaveFileDialogCommand _fileRenameDialogCommand = new SaveFileDialogCommand();
        private readonly RenameDatabaseCommand _fileRenameDatabaseCommand = new RenameDatabaseCommand();
        private readonly DeleteDatabaseCommand _fileDeleteDatabaseCommand = new DeleteDatabaseCommand();

        private readonly ExportSaveFileDialogCommand _fileExportDialogCommand = new ExportSaveFileDialogCommand();
        private readonly ExportExecuteCommand _fileExportExecuteCommand = new ExportExecuteCommand();

        /// <summary>
        /// Holds one NewDeviceCommand per supported device plugin and is rebuilt by
        /// CreateDynamicDeviceControls. OnOpenDeviceCommand searches it by plugin id, so it stays
        /// empty until the form has been shown.
        /// </summary>
        private readonly IList<NewDeviceCommand> _openDeviceCommands = new List<NewDeviceCommand>();

        /// <summary>
        /// Holds the delete counterpart of each open command, built in the same loop.
        /// OnDeleteDeviceCmd searches it by the plugin id stored in the device data.
        /// </summary>
        private readonly IList<DeleteDeviceCommand> _deleteDeviceCommands = new List<DeleteDeviceCommand>();
        
        private readonly ViewStatusbarCommand _viewStatusbarCommand = new ViewStatusbarCommand();
        private readonly ViewToolbarCommand _viewToolbarCommand = new ViewToolbarCommand();
        private readonly ViewShowParameterDescriptionCommand _viewShowParameterDescriptionCommand = new ViewShowParameterDescriptionCommand();

        private readonly ViewDeviceListCommand _viewDeviceListCommand = new ViewDeviceListCommand();

        private readonly ExternalEditorCommand _editorCommand = new ExternalEditorCommand();
        private readonly ExternalCalculatorCommand _calculatorCommand = new ExternalCalculatorCommand();
        
        private readonly ToolsOptionsCommand _toolsOptionsCommand = new ToolsOptionsCommand();

        private readonly WindowTileHorizontalCommand _windowTileHorizontalCommand = new WindowTileHorizontalCommand();
        private readonly WindowTileVerticalCommand _windowTileVerticalCommand = new WindowTileVerticalCommand();
        private readonly WindowCascadeCommand _windowCascadeCommand = new WindowCascadeCommand();

        private readonly HelpContentCommand _helpContentCommand = new HelpContentCommand();
        private readonly HelpIndexCommand _helpIndexCommand = new HelpIndexCommand();
        private readonly HelpSearchCommand _helpSearchCommand = new HelpSearchCommand();
        private readonly HelpAboutCommand _helpAboutCommand = new HelpAboutCommand();
        private readonly SupportAboutCommand _supportAboutCommand = new SupportAboutCommand();
        #endregion

        /// <summary>
        /// Set by Ctrl or Shift together with F12 in CheckSpecialShortCuts, and cleared after the
        /// next Ctrl or Shift key. Each special shortcut therefore needs the F12 prefix again.
        /// </summary>
        private bool _isShortCut;

        /// <summary>
        /// Assigned only when the framework reports at least one device plugin, so it can stay
        /// null. CheckSpecialShortCuts and CreateDynamicDeviceControls both test it before use.
        /// </summary>
        private DeviceSelectionBuilder _deviceSelectionBuilder;

        private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(MainFormSession));

        /// <summary>
        /// Settings snapshot read once in Init. The View menu check marks and the device icon size
        /// come from it, while the load and close handlers read fresh settings each time.
        /// </summary>
        private ProgramSettings _setting;
        #endregion
        /// <summary>
        /// Both paths start empty, so the string.Empty comparison in OnShownMainForm has a value
        /// even if Load never assigns one.
        /// </summary>
        public MainFormSession()
        {
            OldUsedDatabasePath = string.Empty;
            LastUsedDatabasePath = string.Empty;
        }

        #region event handler for commands

        #region for file 

        /// <summary>
        /// Prepares the "new database" save dialog on every invocation. It starts in the configured
        /// device-data folder, fetched anew so that changed options apply, and chains the create
        /// command through NextExec so the chosen path flows on.
        /// </summary>
        private void OnInitializeFileNewDialogCommand(object sender_, CommandEventArgs evArgs_)
        {
            ProgramSettings programSettings = Framework.FrameworkManager.Inst.ReadProgramSettings();

            _fileNewDialogCommand.Title = ml.ml_string(1131, "Create new device database");
            _fileNewDialogCommand.InitialDirectory = programSettings.OptDefPathDeviceData;
            _fileNewDialogCommand.Filter = _defaultFileOpenFilter;
            _fileNewDialogCommand.FilterIndex = 1;
            _fileNewDialogCommand.NextExec = _fileNewDatabaseCommand;
        }

        /// <summary>
        /// Copies the path chosen in the save dialog into the create command. This relies on the
        /// dialog command having run first through the NextExec chain set up by the previous
        /// handler.
        /// </summary>
        private void OnInitializeFileNewDatabaseCommand(object sender_, CommandEventArgs evArgs_)
        {
            _fileNewDatabaseCommand.FileName = _fileNewDialogCommand.FilePath;
        }

        /// <summary>
        /// Uses the same pattern for opening: the dialog starts in the device-data folder, filters
        /// for the database pattern and hands over to the open-database command.
        /// </summary>
        private void OnInitializeFileOpenDialogCommand(object sender_, CommandEventArgs evArgs_)
        {
            ProgramSettings programSettings = Framework.FrameworkManager.Inst.ReadProgramSettings();

            _fileOpenDialogCommand.Title = ml.ml_string(1133, "Open device database");
            _fileOpenDialogCommand.InitialDirectory = programSettings.OptDefPathDeviceData;
            _fileOpenDialogCommand.Filter = _defaultFileOpenFilter;
            _fileOpenDialogCommand.FilterIndex = 1;
            _fileOpenDialogCommand.NextExec = _fileOpenDatabaseCommand;
        }

        /// <summary>
        /// Reads the path stored by the open dialog command, which ran immediately before in the
        /// chain.
        /// </summary>
        private void OnInitializeFileOpenDatabaseCommand(object sender_, CommandEventArgs evArgs_)
        {
            _fileOpenDatabaseCommand.FileName = _fileOpenDialogCommand.FilePath;
        }

        /// <summary>
        /// The close command takes no parameters, so this handler leaves it unchanged.
        /// </summary>
        private static void OnInitializeFileCloseCommand(object sender_, CommandEventArgs evArgs_){}

        /// <summary>
        /// The rename flow reuses the save dialog pattern: the user picks the new file name, and
        /// the rename command receives it through NextExec.
        /// </summary>
        private void OnInitializeFileRenameDialogCommand(object sender_, CommandEventArgs evArgs_)
        {
            ProgramSettings programSettings = Framework.FrameworkManager.Inst.ReadProgramSettings();

            _fileRenameDialogCommand.Title = ml.ml_string(1134, "Rename device database");
            _fileRenameDialogCommand.InitialDirectory = programSettings.OptDefPathDeviceData;
            _fileRenameDialogCommand.Filter = _defaultFileOpenFilter;
            _fileRenameDialogCommand.FilterIndex = 1;
            _fileRenameDialogCommand.NextExec = _fileRenameDatabaseCommand;
        }

        /// <summary>
        /// The new name for the rename comes from the rename dialog's FilePath, not from the dialog
        /// used to create a database.
        /// </summary>
        private void OnInitializeFileRenameDatabaseCommand(object sender_, CommandEventArgs evArgs_)
        {
            _fileRenameDatabaseCommand.FileName = _fileRenameDialogCommand.FilePath;
        }

        private static void OnInitializeFileDeleteDatabaseCommand(object sender_, CommandEventArgs evArgs_){}

        /// <summary>
        /// Configures whichever ExportSaveFileDialogCommand raised the event, taken from sender_
        /// rather than from the field; a sender of any other type is ignored. The export formats
        /// are fetched fresh on each call, and the dialog starts in the export folder.
        /// </summary>
        private void OnInitializeFileExportDialogCommand(object sender_, CommandEventArgs evArgs_)
        {
            ExportSaveFileDialogCommand command = sender_ as ExportSaveFileDialogCommand;
            
            if (command != null)
            {
                ProgramSettings programSettings = Framework.FrameworkManager.Inst.ReadProgramSettings();
            
                command.ExportFormats = Framework.FrameworkManager.Inst.GetExportFormats();
                command.Title = ml.ml_string(1135, "Export device data");
                command.InitialDirectory = programSettings.OptDefPathExport;
                command.NextExec = _fileExportExecuteCommand;
            
            }
        }

        /// <summary>
        /// Takes the path and format key from the export dialog field and the data from the
        /// framework at the time of the call. The export therefore reflects the database contents
        /// at that moment.
        /// </summary>
        private void OnInitializeExportExecuteCommand(object sender_, CommandEventArgs evArgs_)
        {
            ExportExecuteCommand command = sender_ as ExportExecuteCommand;
            
            if (command != null)
            {
                command.ExportFilePath = _fileExportDialogCommand.FilePath;
                command.ExportTypeKey = _fileExportDialogCommand.ExportTypeKey;
                command.ExportData = Framework.FrameworkManager.Inst.GetExportData();
            
            }
        }

        /// <summary>
        /// Closes the MDI children one by one and stops at the first that stays open. The main form
        /// is closed only when no children remain, so a child that cancels its own closing also
        /// cancels the exit, and OnMainFormClosing may still ask for confirmation.
        /// </summary>
        private void OnExitApplication(object sender_, EventArgs evArgs_)
        {
            if (Owner != null) {
                WindowCloseAllButStopByUserBreak();

                if (!Owner.MdiChildren.Any())
                {
                    Owner.Close();
                }
            }
        }

        /// <summary>
        /// Passes the main form and the current database path, so the device list shows the
        /// database that is open at the time of the click.
        /// </summary>
        private void OnInitializeViewDeviceListCommand(object sender_, CommandEventArgs evArgs_)
        {
            _viewDeviceListCommand.MainForm = Owner;
            _viewDeviceListCommand.DataBaseFileName = LastUsedDatabasePath;
        }
        #endregion

        #region for device commands

        /// <summary>
        /// Runs the first registered open command whose plugin id matches the event. It copies the
        /// data in, executes the command, returns its result through the event args and clears the
        /// data so the reused command keeps no stale references. If no plugin matches, Result is
        /// left unchanged.
        /// </summary>
        private void OnOpenDeviceCommand(object sender_, NewDeviceCommandEventArgs evArgs_)
        {
            foreach (var cmd in _openDeviceCommands)
            {
                if (cmd != null && cmd.Plugin.Id == evArgs_.PluginId)
                {
                    cmd.DeviceData = evArgs_.DeviceData;
                    cmd.ConfigData = evArgs_.ConfigData;
                    cmd.CmdForwardData = evArgs_.CmdForwardData;
                    cmd.ExecuteMain();
                    evArgs_.Result = cmd.Result;
                    cmd.DeviceData = null;
                    cmd.ConfigData = null;
                    cmd.CmdForwardData = null;
                    break;
                }
            }
        }

        /// <summary>
        /// Uses the same lookup for deletions, keyed on the plugin id stored in the device data.
        /// The device is cleared after execution, and at most one command runs because of the
        /// break.
        /// </summary>
        private void OnDeleteDeviceCmd(object sender_, DeviceListDataEventArgs evArgs_)
        {
            foreach (var cmd in _deleteDeviceCommands)
            {
                if (cmd != null && cmd.Plugin.Id == evArgs_.DeviceData.PluginId)
                {
                    cmd.Device = evArgs_.DeviceData;
                    cmd.ExecuteMain();
                    cmd.Device = null;
                    break;
                }
            }
        }
        #endregion

        #region for extra commands

        /// <summary>
        /// Hands the View menu item to the command that raised the event, so the command can update
        /// its check mark; any other command type is ignored.
        /// </summary>
        private void OnShowParameterDescription(object sender_, CommandEventArgs evArgs_)
        {
            if (evArgs_.Command is ViewShowParameterDescriptionCommand)
            {
                ((ViewShowParameterDescriptionCommand)evArgs_.Command).MenuItem = _mbrViewShowParameterDescription;
            }
        }    
        #endregion

        /// <summary>
        /// SetParameters handler of every plugin open command. It ignores senders that are not
        /// NewDeviceCommand, plugins that are not DeviceComponent and ids that are not valid
        /// devices, and otherwise creates the device mask as an MDI child unless the limit is
        /// reached.
        /// </summary>
        private void OnInitializeNewDeviceCommand(object sender_, CommandEventArgs evArgs_)
        {
            NewDeviceCommand newDevCommand = sender_ as NewDeviceCommand;

            if (null == newDevCommand)
            {
                return;
            }

            DeviceComponent dev = newDevCommand.Plugin as DeviceComponent;

            if (null == dev)
            {
                return;
            }

            if (PluginIds.IsValidDevice(dev.Id))
            {
                // Counted on each request, because the user can close masks at any time.
                int openDeviceCount = GetOpenDeviceCount();

                if (openDeviceCount < MaxDeviceMasks)
                {
                    Stopwatch sw = new Stopwatch();
                    sw.Start();
                    dev.CreateMdiChild(newDevCommand, Owner);
                    sw.Stop();
                }
                else
                {
                    // Signals failure to the caller through Result before telling the user. This
                    // is the only path in this handler that sets Result.
                    evArgs_.Result = false;
                    string msg_ = ml.ml_string(1261, "The maximum number of simultaneously opened device masks has been reached.{99}An open device mask has to be closed before a new mask can be opened!");
                    TaldetecMsgBox.Show(msg_, OemSettings.ProductNameShort, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        /// <summary>
        /// Counts the MDI children that implement IDeviceView or IView; any other child form does
        /// not count toward MaxDeviceMasks. The method reads Owner.MdiChildren, so Owner must
        /// already be set.
        /// </summary>
        private int GetOpenDeviceCount()
        {
            int openDeviceCount = 0;

            foreach (var mdiChild in Owner.MdiChildren)
            {
                IDeviceView deviceView = mdiChild as IDeviceView;

                if ((deviceView != null)
                    || (mdiChild as IView != null))
                {
                    openDeviceCount++;
                }
            }

            return openDeviceCount;
        }

        /// <summary>
        /// SetParameters handler of the per-plugin delete command. It deletes command.Device
        /// through FrameworkManager when the device's plugin id is valid, and it relies on
        /// OnDeleteDeviceCmd having set Device just before ExecuteMain.
        /// </summary>
        private void OnDeleteDeviceCmd(object sender_, CommandEventArgs evArgs_)
        {
            DeleteDeviceCommand command = sender_ as DeleteDeviceCommand;

            if (command != null)
            {
                if (PluginIds.IsValidDevice(command.Device.PluginId))
                {
                    FrameworkManager frmManager = Framework.FrameworkManager.Inst;
                    frmManager.DeleteDevice(command.Device);
                }
            }
        }

        #region for tools commands

        /// <summary>
        /// A new OptionForm is created on each invocation, so every opening of the options dialog
        /// starts from a newly built form.
        /// </summary>
        private void OnInitializeToolsOptionsCommand(object sender_, CommandEventArgs evArgs_)
        {
            _toolsOptionsCommand.FormOptions = new OptionForm();
            _toolsOptionsCommand.Window = Owner;
        }
        #endregion

        #region for window commands
        /// <summary>
        /// Enables arrange and Close when at least one MDI child exists, and Close all only when
        /// there are two or more. For example, with one mask open, Close is enabled and Close all
        /// stays greyed. The handler then reapplies the OEM font and colour to the sub-items of
        /// whichever menu raised the event.
        /// </summary>
        private void OnMenuWindowOpening(object sender_, EventArgs evArgs_)
        {
            bool mdiChildrenVisible = false;

            bool mdiChildrenCountGtThenOne = false;

            if (Owner != null) {
                mdiChildrenVisible = Owner.MdiChildren.Length > 0;

                mdiChildrenCountGtThenOne = Owner.MdiChildren.Length > 1;
            }

            _mbrWindowTileHorizontal.Enabled = mdiChildrenVisible;
            _mbrWindowTileVertical.Enabled = mdiChildrenVisible;
            _mbrWindowCascade.Enabled = mdiChildrenVisible;
            _mbrWindowClose.Enabled = mdiChildrenVisible;
            _mbrWindowCloseAll.Enabled = mdiChildrenCountGtThenOne;

            ToolStripMenuItem menu = sender_ as ToolStripMenuItem;

            if (null != menu)
            {
                SetOemSettingsMenu(menu.DropDownItems);
            }
        }

        /// <summary>
        /// Closes only the active child and does nothing when there is no owner or no active child.
        /// </summary>
        private void OnMenuWindowClose(object sender_, EventArgs evArgs_)
        {
            if ((Owner != null) && (Owner.ActiveMdiChild != null)) {
                Form activeMdiChild = Owner.ActiveMdiChild;
                activeMdiChild.Close();
                activeMdiChild.ResetCloseReason();
            }
        }

        /// <summary>
        /// Tries to close every child, even when one refuses, whereas
        /// WindowCloseAllButStopByUserBreak stops at the first refusal. It loops over the array
        /// returned by MdiChildren, so closing children during the loop does not change that array.
        /// </summary>
        private void OnMenuWindowCloseAll(object sender_, EventArgs evArgs_)
        {

            foreach (var child in Owner.MdiChildren)
            {
                child.Close();
                child.ResetCloseReason();
            }
        }

        /// <summary>
        /// Closes the children in order and stops at the first one that is not disposed after
        /// Close, meaning its closing was cancelled; the children after it stay open.
        /// OnExitApplication uses this to abandon the exit.
        /// </summary>
        private void WindowCloseAllButStopByUserBreak() {

            foreach (var child in Owner.MdiChildren)
            {
                child.Close();
                child.ResetCloseReason();
                if (!child.IsDisposed)
                {
                    break;
                }
            }
        }
        #endregion

        #region for help commands

        /// <summary>
        /// Sets up the support dialog from the main form, an icon made from the HelpSupport bitmap
        /// and a localized title.
        /// </summary>
        private void OnInitializeSupportAboutCommand(object sender_, CommandEventArgs evArgs_)
        {
            _supportAboutCommand.MainForm = Owner;
            _supportAboutCommand.SupportIcon = System.Drawing.Icon.FromHandle(Resources.HelpSupport.GetHicon());
            _supportAboutCommand.Identification = ml.ml_string(1096, "Technical Support");
        }

        /// <summary>
        /// Creates a new AboutForm on each invocation and makes the main form its window.
        /// </summary>
        private void OnInitializeHelpAboutCommand(object sender_, CommandEventArgs evArgs_)
        {
            _helpAboutCommand.FormAbout = new AboutForm();
            _helpAboutCommand.Window = Owner;
        }
        #endregion

        #region general event handler

        /// <summary>
        /// Applies the stored toolbar and status bar visibility, mirrors it in the menu check marks
        /// and binds both view commands to their bars. It then opens the last database if the file
        /// still exists. Otherwise a non-empty stored path is kept in OldUsedDatabasePath for the
        /// error in OnShownMainForm, and the default database is opened. LastUsedDatabasePath takes
        /// the path returned by the framework in both branches.
        /// </summary>
        private void OnLoadMainForm(object sender_, EventArgs evArgs_)
        {
            ProgramSettings programSettings = FrameworkManager.Inst.ReadProgramSettings();

            ToolBar.Visible = programSettings.OptVisibleToolbar;
            _mbrViewToolbar.Checked = ToolBar.Visible;
            _viewToolbarCommand.ToolBar = ToolBar;
            _viewToolbarCommand.GuiItem = _mbrViewToolbar;

            StatusBar.Visible = programSettings.OptVisibleStatusbar;
            _mbrViewStatusbar.Checked = StatusBar.Visible;
            _viewStatusbarCommand.StatusBar = StatusBar;
            _viewStatusbarCommand.GuiItem = _mbrViewStatusbar;

            if (File.Exists(programSettings.OptLastUsedDatabasePath))
            {
                LastUsedDatabasePath = FrameworkManager.Inst.OpenDatabase(programSettings.OptLastUsedDatabasePath);
                OldUsedDatabasePath = string.Empty;
            }
            else
            {
                if (!string.IsNullOrEmpty(programSettings.OptLastUsedDatabasePath))
                {
                    OldUsedDatabasePath = programSettings.OptLastUsedDatabasePath;
                }
                else
                {
                    OldUsedDatabasePath = string.Empty;
                }

                LastUsedDatabasePath = FrameworkManager.Inst.CloseActDbOpenDefDb(); ;
            }
        }

        /// <summary>
        /// Runs once the form is visible. It builds the plugin-dependent device menu entries and
        /// the selection panel first, so that the following OEM styling also reaches the new items.
        /// It then reports a database that could not be opened during Load.
        /// </summary>
        private void OnShownMainForm(object sender_, EventArgs evArgs_)
        {
            CreateDynamicDeviceControls();

            SetOemSettingsMenu(MenuBar.Items);

            if (!OldUsedDatabasePath.Equals(string.Empty))
            {
                _log.ErrorFormat("The database {0} could not be open.", OldUsedDatabasePath);

                string msg = string.Format("The database{0}{1}{2}could not be open.", Environment.NewLine, OldUsedDatabasePath, Environment.NewLine);

                TaldetecMsgBox.Show(msg, "Database opening error!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Does nothing when another handler has already cancelled. It asks only when the setting
        /// is on, SuppressExitQuestion is false and no restart is pending, and sets Cancel to the
        /// inverse of the answer. Settings are read fresh and written only when the close goes
        /// ahead, so a "No" answer saves nothing.
        /// </summary>
        private void OnMainFormClosing(object sender_, FormClosingEventArgs evArgs_)
        {
            if (!evArgs_.Cancel)
            {
                ProgramSettings programSettings = FrameworkManager.Inst.ReadProgramSettings();

                if (programSettings.OptAskBeforeCloseApp)
                {
                    if (false == SuppressExitQuestion)
                    {
                        if (false == _isApplicationRestarting)
                        {
                            evArgs_.Cancel = !ShouldCloseTheApplication();
                        }
                    }
                }

                if (!evArgs_.Cancel)
                {
                    // Only these three values are written back; every other setting is saved as it
                    // was just read.
                    programSettings.OptLastUsedDatabasePath = LastUsedDatabasePath;
                    programSettings.OptVisibleToolbar = ToolBar.Visible;
                    programSettings.OptVisibleStatusbar = StatusBar.Visible;

                    FrameworkManager.Inst.SaveProgramSettings(programSettings);
                }
            }
        }

        /// <summary>
        /// Raised through EventManager before a restart; it sets the flag that makes the closing
        /// handler skip the confirmation question.
        /// </summary>
        void OnApplicationRestarting(object sender_, EventArgs evArgs_)
        {
            _isApplicationRestarting = true;
        }

        /// <summary>
        /// Shows a Yes/No prompt owned by the main form, with Yes as the default button. Any result
        /// other than Yes, such as closing the box, keeps the application open.
        /// </summary>
        private bool ShouldCloseTheApplication()
        {
            string msg = ml.ml_string(1140, "You are about to close the program.") + Environment.NewLine + ml.ml_string(1142, "Are you sure?");
            string caption = string.Format(@"{0}", OemSettings.ProductNameShort);
            DialogResult result = TaldetecMsgBox.Show(Owner, msg, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

            return DialogResult.Yes == result;
        }

        /// <summary>
        /// Greys or re-enables the Close entry of the window's system menu, which Windows also uses
        /// for the title bar close box, and redraws the menu bar. The method returns false when no
        /// system menu handle is obtained.
        /// </summary>
        private bool EnableCloseButton(bool enable_)
        {
            bool returnResult = false;

            try
            {
                IntPtr sysMenuHandle = User32.GetSystemMenu(Owner.Handle, false);

                if (sysMenuHandle.ToInt64() != 0)
                {
                    // The flag starts at zero and receives exactly one option: enable or grey.
                    User32.MenuFlag menuFlag = 0;

                    menuFlag |= enable_ ? (User32.MenuFlag)User32.MenuOption.SC_ENABLE : (User32.MenuFlag)User32.MenuOption.SC_GRAY;

                    User32.EnableMenuItem(sysMenuHandle, User32.WmSysCommand.SC_CLOSE, menuFlag);
                    User32.DrawMenuBar(Owner.Handle);

                    returnResult = true;
                }
            }
            catch
            {
                returnResult = true;
            }

            return returnResult;
        }

        /// <summary>
        /// Enable close button of the MainForm.
        /// </summary>
        public bool EnableCloseButton()
        {
            return EnableCloseButton(true);
        }

        /// <summary>
        /// Disable close button of the MainForm.
        /// </summary>
        public bool DisableCloseButton()
        {
            return EnableCloseButton(false);
        }

        #endregion

        /// <summary>
        /// will be called from ChannelManager, when current channel is used or unused.
        /// </summary>
        private void ActivateOptionsWhileChannelInUse(object sender_, CommunicationChannel channel_)
        {
            // A null channel counts as not in use, so options, exit and the close button stay
            // enabled.
            bool enabled = false;

            if (null != channel_)
            {
                enabled = channel_.IsInUse;
            }

            // deactivate menu items that probably change channel behavior.
            _mbrToolsOptions.Enabled = !enabled;
            // The toolbar button copies the menu item's state, so both entry points are enabled or
            // disabled together.
            _tbrToolsOptions.Enabled = _mbrToolsOptions.Enabled;
            _mbrFileExit.Enabled = !enabled;

            // deactivate close button while device connected
            EnableCloseButton(!enabled);
        }

        #endregion

        #region implementation of MdiFormView

        protected override void AddCommands()
        {}

        /// <summary>
        /// When true, OnMainFormClosing closes without asking, even if the settings request a
        /// confirmation.
        /// </summary>
        public bool SuppressExitQuestion { get; set; }

        /// <summary>
        /// Path of the database in use, as returned by the framework. It is saved as
        /// OptLastUsedDatabasePath on close and passed to the device list command.
        /// </summary>
        public string LastUsedDatabasePath { get; set; }

        /// <summary>
        /// Non-empty only when the stored last database was not found during Load; OnShownMainForm
        /// then logs it and shows a message.
        /// </summary>
        public string OldUsedDatabasePath { get; set; }

        #endregion

        /// <summary>
        /// Order matters here. _setting must be read before CreateDynamicControls, because
        /// CreateViewMenu reads it for the check marks. The menu items must exist before
        /// RegisterMenuEventHandler attaches handlers to them, or the attach calls would throw on
        /// the null fields.
        /// </summary>
        public override void Init(Form mainForm_, MenuStrip menuStrip_, ToolStrip toolStrip_, StatusStrip statusStrip_)
        {
            base.Init(mainForm_, menuStrip_, toolStrip_, statusStrip_);
            // Minimum window size. The Ctrl/Shift+F12 followed by T shortcut switches it off and
            // back to this value.
            Owner.MinimumSize = new Size(675, 380);

            this._setting = FrameworkManager.Inst.ReadProgramSettings();

            RegisterMainFormEvents();
            CreateDynamicControls();
            RegisterCommandInitialize();
            RegisterMenuEventHandler();
            RegisterEvents();
        }

        /// <summary>
        /// Load, Shown and FormClosing drive the lifecycle handled by the three main-form handlers.
        /// KeyDown feeds the special and device shortcuts.
        /// </summary>
        private void RegisterMainFormEvents()
        {
            Owner.Load += new EventHandler(OnLoadMainForm);
            Owner.Shown += new EventHandler(OnShownMainForm);
            Owner.FormClosing += new FormClosingEventHandler(OnMainFormClosing);
            EventManager.ApplicationRestarting += new EventHandler<EventArgs>(OnApplicationRestarting);
            Owner.KeyDown += new KeyEventHandler(OnDeviceBaseFormKeyDown);
        }

        #region create controls

        private void CreateDynamicControls()
        {
            CreateMainMenuBar();
            CreateToolBar();
        }
        
        /// <summary>
        /// MdiWindowListItem makes WinForms add the open MDI children to the Window menu. The
        /// Actions menu is created inside CreateDevicesMenu and the Tools menu inside
        /// CreateExtrasMenu, so all eight top-level fields are set before AddRange.
        /// </summary>
        private void CreateMainMenuBar()
        {
            CreateFileMenu();
            CreateEditMenu();
            CreateViewMenu();
            CreateDevicesMenu();
            CreateExtrasMenu();
            CreateWindowMenu();
            CreateHelpMenu();

            MenuBar.MdiWindowListItem = _mbrWindow;

            MenuBar.Items.AddRange(
                new ToolStripItem[] { 
                    _mbrFile, _mbrEdit, _mbrView, _mbrDevices, 
                    _mbrAction, _mbrTools, _mbrWindow, _mbrHelp });
        }

        /// <summary>
        /// The Exit item has no command; its behaviour comes from the Click handler
        /// OnExitApplication, attached in RegisterMenuEventHandler.
        /// </summary>
        private void CreateFileMenu()
        {
            _mbrFile = new MenubarItem(ml.ml_string(1006, "&File"), string.Empty);

            _mbrFileNewDatabase = new MenubarItem(ml.ml_string(1091, "&Create new database..."), ml.ml_string(1090, "Create new database"),
                Resources.FileNewDatabase, Keys.Control | Keys.N, _fileNewDialogCommand);

            _mbrFileOpenDatabase = new MenubarItem(ml.ml_string(1097, "&Open database..."), ml.ml_string(1098, "Open an existing database."),
                Resources.FileOpenDatabase, Keys.Control | Keys.O, _fileOpenDialogCommand);

            _mbrFileCloseDatabase = new MenubarItem(ml.ml_string(1100, "&Close database"), ml.ml_string(1102, "Close the current database and change to standard database."),
                Resources.FileCloseDatabase, Keys.None, _fileCloseCommand);

            _mbrFileRenameDatabase = new MenubarItem(ml.ml_string(1103, "&Rename database..."), ml.ml_string(1104, "Rename current database"),
                Resources.FileRenameDatabase, Keys.Control | Keys.R, _fileRenameDialogCommand);

            _mbrFileDeleteDatabase = new MenubarItem(ml.ml_string(1106, "&Delete database"), ml.ml_string(1108, "Delete current database"),
                Resources.FileDeleteDatabase, Keys.Control | Keys.D, _fileDeleteDatabaseCommand);

            _mbrFileExportData = new MenubarItem(ml.ml_string(1112, "&Export..."), ml.ml_string(1113, "Export data [from the current database]"),
                Resources.FileDataExport, Keys.Control | Keys.E, _fileExportDialogCommand);

            _mbrFileExit = new MenubarItem(ml.ml_string(1114, "E&xit"), ml.ml_string(1117, "Exits the current program and closes all open windows."),
                null, Keys.None, (Command)null);

            _mbrFile.DropDownItems.AddRange(new ToolStripItem[] { _mbrFileNewDatabase, _mbrFileOpenDatabase, _mbrFileCloseDatabase, new ToolStripSeparator(),
                _mbrFileRenameDatabase, _mbrFileDeleteDatabase, new ToolStripSeparator(), _mbrFileExportData, new ToolStripSeparator(), _mbrFileExit });
        }

        /// <summary>
        /// The whole Edit menu is hidden, and its items are disabled with no commands attached.
        /// Unlike the other menus, its texts are literal strings rather than localized lookups.
        /// </summary>
        private void CreateEditMenu()
        {
            _mbrEdit = new MenubarItem(@"&Edit", @"") { Visible = false };

            _mbrEditCut = new MenubarItem(@"C&ut", @"Cuts the selected text and copies it to the clipboard.", Resources.EditCut, Keys.Control | Keys.X, (Command)null) { Enabled = false };

            _mbrEditCopy = new MenubarItem(@"&Copy", @"Copies the selected text to the clipboard.", Resources.EditCopy, Keys.Control | Keys.C, (Command)null) { Enabled = false };

            _mbrEditPaste = new MenubarItem(@"&Paste", @"Inserts the text of the clipboard into the current text in place of the marker.", Resources.EditPaste, Keys.Control | Keys.V, (Command)null) { Enabled = false };

            _mbrEditRemove = new MenubarItem(@"&Remove", @"Deletes the selected text.", Resources.EditRemove, Keys.Delete, (Command)null) { Enabled = false };

            _mbrEdit.DropDownItems.AddRange(new ToolStripItem[] { _mbrEditCut, _mbrEditCopy, _mbrEditPaste, new ToolStripSeparator(), _mbrEditRemove });
        }

        /// <summary>
        /// CheckOnClick is turned off on the toggle items, so a click does not flip the mark on its
        /// own. Each command receives its menu item, and the initial mark comes from the settings
        /// snapshot.
        /// </summary>
        private void CreateViewMenu()
        {
            _mbrView = new MenubarItem(ml.ml_string(1124, "&View"), "");

            _mbrViewToolbar = new MenubarItem(ml.ml_string(1136, "&Toolbar"),
                ml.ml_string(1139, "Shows or hides the toolbar."), null, Keys.None, _viewToolbarCommand);

            _mbrViewStatusbar = new MenubarItem(ml.ml_string(1127, "&Status bar"),
                ml.ml_string(1130, "Shows or hides the status bar."), null, Keys.None, _viewStatusbarCommand);

            _mbrViewShowParameterDescription = new MenubarItem(ml.ml_string(1129, "Show parameter description"),
                ml.ml_string(1128, "Shows or hides description of parameter values."), null, Keys.None, _viewShowParameterDescriptionCommand);
            _viewShowParameterDescriptionCommand.MenuItem = _mbrViewShowParameterDescription;
            _mbrViewShowParameterDescription.CheckOnClick = false;
            _mbrViewShowParameterDescription.CheckState = CheckState.Unchecked;
            _mbrViewShowParameterDescription.Checked = _setting.OptShowParameterDescription;

            // Device Selections (Flaps)
            ViewShowDeviceSelectionCommand hiddenSelectionCommand = new ViewShowDeviceSelectionCommand(EDeviceIconSize.Hidden);
            // Each size command is collected for the ResizePanel and bound to its own menu item.
            // At most one of the four items is checked, namely the one whose size equals the
            // stored value.
            _resizeCommands.Add(hiddenSelectionCommand);
            _mbrViewDeviceSelectionHidden = new MenubarItem(ml.ml_string(1266, "Component selection"),
                ml.ml_string(1267, "Hides or shows the component selection."), null, Keys.None, hiddenSelectionCommand);
            hiddenSelectionCommand.MenuItem = _mbrViewDeviceSelectionHidden;
            _mbrViewDeviceSelectionHidden.CheckOnClick = false;
            _mbrViewDeviceSelectionHidden.CheckState = CheckState.Unchecked;
            _mbrViewDeviceSelectionHidden.Checked = (EDeviceIconSize.Hidden == _setting.OptDeviceIconSize);

            ViewShowDeviceSelectionCommand smallSelectionCommand = new ViewShowDeviceSelectionCommand(EDeviceIconSize.Small);
            _resizeCommands.Add(smallSelectionCommand);
            _mbrViewDeviceSelectionSmall = new MenubarItem(ml.ml_string(1268, "&small"),
                ml.ml_string(1269, "Shows the component selection with small-sized symbols."), null, Keys.None, smallSelectionCommand);
            smallSelectionCommand.MenuItem = _mbrViewDeviceSelectionSmall;
            _mbrViewDeviceSelectionSmall.CheckOnClick = false;
            _mbrViewDeviceSelectionSmall.CheckState = CheckState.Unchecked;
            _mbrViewDeviceSelectionSmall.Checked = (EDeviceIconSize.Small == _setting.OptDeviceIconSize);

            ViewShowDeviceSelectionCommand normalSelectionCommand = new ViewShowDeviceSelectionCommand(EDeviceIconSize.Normal);
            _resizeCommands.Add(normalSelectionCommand);
            _mbrViewDeviceSelectionNormal = new MenubarItem(ml.ml_string(1264, "&medium"),
                ml.ml_string(1265, "Shows the component selection with medium-sized symbols."), null, Keys.None, normalSelectionCommand);
            normalSelectionCommand.MenuItem = _mbrViewDeviceSelectionNormal;
            _mbrViewDeviceSelectionNormal.CheckOnClick = false;
            _mbrViewDeviceSelectionNormal.CheckState = CheckState.Unchecked;
            _mbrViewDeviceSelectionNormal.Checked = (EDeviceIconSize.Normal == _setting.OptDeviceIconSize);

            ViewShowDeviceSelectionCommand largeSelectionCommand = new ViewShowDeviceSelectionCommand(EDeviceIconSize.Large);
            _resizeCommands.Add(largeSelectionCommand);
            _mbrViewDeviceSelectionLarge = new MenubarItem(ml.ml_string(1262, "&large"),
                ml.ml_string(1263, "Shows the component selection with large-sized symbols."), null, Keys.None, largeSelectionCommand);
            largeSelectionCommand.MenuItem = _mbrViewDeviceSelectionLarge;
            _mbrViewDeviceSelectionLarge.CheckOnClick = false;
            _mbrViewDeviceSelectionLarge.CheckState = CheckState.Unchecked;
            _mbrViewDeviceSelectionLarge.Checked = (EDeviceIconSize.Large == _setting.OptDeviceIconSize);
            
            // Only the hidden-selection item is placed in the View menu. The small, medium and
            // large commands reach the UI through _resizeCommands.
            _mbrView.DropDownItems.AddRange(new ToolStripItem[] { _mbrViewToolbar, _mbrViewStatusbar, new ToolStripSeparator(), _mbrViewShowParameterDescription, new ToolStripSeparator(),
                _mbrViewDeviceSelectionHidden});
        }

        /// <summary>
        /// Starts the Devices menu with the list entry and a separator. CreateDynamicDeviceControls
        /// later rebuilds these same two leading entries and appends one item per plugin.
        /// </summary>
        private void CreateDevicesMenu()
        {
            _mbrDevices = new MenubarItem(ml.ml_string(1141, "&Devices"), "");

            _mbrDevicesList = new MenubarItem(ml.ml_string(1125, "&Device list"), ml.ml_string(1126, "Opens a window with the list of devices available in the current device and consumption database."),
                Resources.DeviceListForm.ToBitmap(), Keys.Space | Keys.Control | Keys.ShiftKey, _viewDeviceListCommand);

            _mbrDevices.DropDownItems.AddRange(new ToolStripItem[] { _mbrDevicesList, new ToolStripSeparator() });

            _mbrAction = new MenubarItem(Taldetec.Api.ml.ml_string(73, "&Actions"), "");

            // The Readout item gets its own DetectCurrentDeviceCommand instance; the toolbar
            // button and the F3 panel button each create separate ones.
            _mbrActionIdentifyDevice = new MenubarItem(Taldetec.Api.ml.ml_string(75, "&Readout..."), Taldetec.Api.ml.ml_string(1271, "Opens proper device mask for present device."),
                Resources.ActionReadDeviceData, Keys.F3, new DetectCurrentDeviceCommand()) { Enabled = true };

            // The Parameterise item has no command and starts disabled.
            _mbrActionOpenDeviceConfiguration = new MenubarItem(Taldetec.Api.ml.ml_string(113, "&Parameterise device"), Taldetec.Api.ml.ml_string(112, "Write changed parameters."),
                Resources.ActionConfigureDevice, Keys.F4, (Command)null) { Enabled = false };

            _mbrAction.DropDownItems.AddRange(new ToolStripItem[] 
                { _mbrActionIdentifyDevice, _mbrActionOpenDeviceConfiguration, new ToolStripSeparator() });
        }

        private void CreateExtrasMenu()
        {
            _mbrTools = new MenubarItem(ml.ml_string(1148, "E&xtras"), "");

            _mbrToolsExternals = new MenubarItem(ml.ml_string(1149, "E&xternal programs"), "");

            // Both external-program items share the same tooltip text. What they launch is left to
            // their commands.
            _mbrToolsExternalsEditor = new MenubarItem(ml.ml_string(1150, "&Editor"), ml.ml_string(1151, "Opens specified program."), Resources.ToolsExternalsEditor, Keys.None, _editorCommand);

            _mbrToolsExternalsCalculator = new MenubarItem(ml.ml_string(1152, "&Calculator"), ml.ml_string(1151, "Opens specified program."), Resources.ToolsExternalsCalculator, Keys.None, _calculatorCommand);

            _mbrToolsOptions = new MenubarItem(ml.ml_string(1153, "&Options..."), ml.ml_string(1154, "Opens dialog window to change program settings."),
                Resources.ToolsOptions, Keys.None, _toolsOptionsCommand);

            _mbrToolsExternals.DropDownItems.AddRange(new ToolStripItem[] { _mbrToolsExternalsEditor, _mbrToolsExternalsCalculator });

            _mbrTools.DropDownItems.AddRange(new ToolStripItem[] { _mbrToolsExternals, new ToolStripSeparator(), _mbrToolsOptions });
        }

        /// <summary>
        /// Close and Close all carry no command. RegisterMenuEventHandler connects them to their
        /// Click handlers, and OnMenuWindowOpening sets their Enabled state each time the menu
        /// opens.
        /// </summary>
        private void CreateWindowMenu()
        {
            _mbrWindow = new MenubarItem(ml.ml_string(1155, "&Window"), "");

            _mbrWindowTileHorizontal = new MenubarItem(ml.ml_string(1156, "&Vertical order"), ml.ml_string(1157, "Arranges open windows in vertical order."),
                Resources.WindowTileHorizontal, Keys.None, _windowTileHorizontalCommand);

            _mbrWindowTileVertical = new MenubarItem(ml.ml_string(1158, "&Horizontal order"), ml.ml_string(1159, "Sorts the opened windows next to one another."),
                Resources.WindowTileVertical, Keys.None, _windowTileVerticalCommand);

            _mbrWindowCascade = new MenubarItem(ml.ml_string(1160, "O&verlapping"), ml.ml_string(1161, "Arranges open windows in horizontal order."),
                Resources.WindowCascade, Keys.None, _windowCascadeCommand);

            _mbrWindowClose = new MenubarItem(Taldetec.Api.MultiLang.CommonTexts.Close, ml.ml_string(1162, "Closes current window."), null, (Command)null);

            _mbrWindowCloseAll = new MenubarItem(ml.ml_string(1163, "&Close all"), ml.ml_string(1164, "Closes all open windows."), null, (Command)null);

            _mbrWindow.DropDownItems.AddRange(new ToolStripItem[] { _mbrWindowTileVertical, _mbrWindowTileHorizontal, _mbrWindowCascade, new ToolStripSeparator(), _mbrWindowClose, _mbrWindowCloseAll });
        }

        private void CreateHelpMenu()
        {
            // The About text contains the placeholder @1, which is replaced by the short product
            // name after the item is constructed.
            _mbrHelp = new MenubarItem(Taldetec.Api.ml.ml_string(76, "&Help"), "");

            _mbrHelpContent = new MenubarItem(Taldetec.Api.ml.ml_string(114, "&Contents"), Taldetec.Api.ml.ml_string(115, "Opens online help"),
                Resources.HelpContent, Keys.Control | Keys.F1, _helpContentCommand);

            _mbrHelpSearch = new MenubarItem(Taldetec.Api.ml.ml_string(122, "&Search"), ml.ml_string(1171, "Opens program online help to search of any term."),
                Resources.HelpFind, Keys.None, _helpSearchCommand);

            _mbrHelpSupport = new MenubarItem(ml.ml_string(1172, "&Technical Support..."), ml.ml_string(1173, "Opens window with technical support assistance information."),
                Resources.HelpSupport, Keys.None, _supportAboutCommand);

            _mbrHelpAbout = new MenubarItem(ml.ml_string(1174, "&Info about @1"), ml.ml_string(1175, "Opens a dialog box with information about the current program."),
                Resources.HelpAbout, Keys.Shift | Keys.Control | Keys.I, _helpAboutCommand);

            _mbrHelpAbout.Text = _mbrHelpAbout.Text.Replace(@"@1", OemSettings.ProductNameShort);

            _mbrHelp.DropDownItems.AddRange(new ToolStripItem[] { _mbrHelpContent, _mbrHelpSearch, new ToolStripSeparator(), _mbrHelpSupport, _mbrHelpAbout });

            // When no support addresses are configured, the support entry is hidden, along with
            // the item directly after it if that item is a separator.
            if (OemSettings.GetSupportedAddresses().Count == 0)
            {
                int ix = _mbrHelp.DropDownItems.IndexOf(_mbrHelpSupport);

                _mbrHelp.DropDownItems[ix].Visible = false;

                HideIfSeparator(ix + 1);
            }
        }

        /// <summary>
        /// Hides the Help item at ix_ only when it is a separator. ix_ must be below the item
        /// count, or the collection indexer throws.
        /// </summary>
        private void HideIfSeparator(int ix_)
        {
            ToolStripItem item = _mbrHelp.DropDownItems[ix_];
            if (item is ToolStripSeparator)
            {
                item.Visible = false;
            }
        }
        
        /// <summary>
        /// Builds the toolbar with the menu's command instances. Readout gets a new
        /// DetectCurrentDeviceCommand, and Parameterise is disabled with no command. The separators
        /// split the buttons into database, export, device, options and help groups.
        /// </summary>
        private void CreateToolBar()
        {
            _tbrFileNewDatabase = new ToolbarButton(ml.ml_string(1091, "&Create new database..."), ml.ml_string(1090, "Create new database"),
                Resources.FileNewDatabase, _fileNewDialogCommand);
            _tbrFileOpenDatabase = new ToolbarButton(ml.ml_string(1097, "&Open database..."), ml.ml_string(1098, "Open an existing database."),
                Resources.FileOpenDatabase, _fileOpenDialogCommand);
            _tbrFileRenameDatabase = new ToolbarButton(ml.ml_string(1103, "&Rename database..."), ml.ml_string(1104, "Rename current database"),
                Resources.FileRenameDatabase, _fileRenameDialogCommand);
            _tbrFileDeleteDatabase = new ToolbarButton(ml.ml_string(1106, "&Delete database"), ml.ml_string(1108, "Delete current database"),
                Resources.FileDeleteDatabase, _fileDeleteDatabaseCommand);

            _tbrFileExportData = new ToolbarButton(ml.ml_string(1112, "&Export..."), ml.ml_string(1113, "Export data [from the current database]"),
                Resources.FileDataExport, _fileExportDialogCommand);

            _tbrActionIdentifyDevice = new ToolbarButton(Taldetec.Api.ml.ml_string(75, "&Readout..."), Taldetec.Api.ml.ml_string(1271, "Opens proper device mask for present device."),
                Resources.ActionReadDeviceData, new DetectCurrentDeviceCommand()) { Enabled = true };

            _tbrActionOpenDeviceConfiguration = new ToolbarButton(Taldetec.Api.ml.ml_string(113, "&Parameterise device"), Taldetec.Api.ml.ml_string(77, "Write changed parameters to the metering device."),
                Resources.ActionConfigureDevice, (Command)null) { Enabled = false };

            _tbrToolsOptions = new ToolbarButton(ml.ml_string(1153, "&Options..."), ml.ml_string(1154, "Opens dialog window to change program settings."),
                Resources.ToolsOptions, _toolsOptionsCommand);

            _tbrHelp = new ToolbarButton(Taldetec.Api.ml.ml_string(114, "&Contents"), Taldetec.Api.ml.ml_string(115, "Opens online help"),
                Resources.HelpContent, _helpContentCommand);
            _tbrHelpAbout = new ToolbarButton(ml.ml_string(1174, "&Info about @1"), ml.ml_string(1175, "Opens a dialog box with information about the current program."),
                Resources.HelpAbout, _helpAboutCommand);
            _tbrHelpAbout.Text = _tbrHelpAbout.Text.Replace(@"@1", OemSettings.ProductNameShort);

            ToolBar.Items.AddRange(new ToolStripItem[] { 
                _tbrFileNewDatabase, _tbrFileOpenDatabase, _tbrFileRenameDatabase, _tbrFileDeleteDatabase, new ToolStripSeparator(), 
                _tbrFileExportData, new ToolStripSeparator(), 
                _tbrActionIdentifyDevice, _tbrActionOpenDeviceConfiguration, new ToolStripSeparator(),
                _tbrToolsOptions, new ToolStripSeparator(), _tbrHelp, _tbrHelpAbout });
        }

        #endregion

        #region registration of event handler

        /// <summary>
        /// Attaches one SetParameters handler to each command that needs runtime values. Because +=
        /// adds a handler on every call, running Init a second time would make each handler run
        /// twice.
        /// </summary>
        private void RegisterCommandInitialize()
        {
            _fileNewDialogCommand.SetParameters += new Command.OnSetParameters(OnInitializeFileNewDialogCommand);
            _fileNewDatabaseCommand.SetParameters += new Command.OnSetParameters(OnInitializeFileNewDatabaseCommand);

            _fileOpenDialogCommand.SetParameters += new Command.OnSetParameters(OnInitializeFileOpenDialogCommand);
            _fileOpenDatabaseCommand.SetParameters += new Command.OnSetParameters(OnInitializeFileOpenDatabaseCommand);

            _fileCloseCommand.SetParameters += new Command.OnSetParameters(OnInitializeFileCloseCommand);

            _fileRenameDialogCommand.SetParameters += new Command.OnSetParameters(OnInitializeFileRenameDialogCommand);
            _fileRenameDatabaseCommand.SetParameters += new Command.OnSetParameters(OnInitializeFileRenameDatabaseCommand);

            _fileDeleteDatabaseCommand.SetParameters += new Command.OnSetParameters(OnInitializeFileDeleteDatabaseCommand);

            _fileExportDialogCommand.SetParameters += new Command.OnSetParameters(OnInitializeFileExportDialogCommand);
            _fileExportExecuteCommand.SetParameters += new Command.OnSetParameters(OnInitializeExportExecuteCommand);

            _viewDeviceListCommand.SetParameters += new Command.OnSetParameters(OnInitializeViewDeviceListCommand);
            _viewShowParameterDescriptionCommand.SetParameters += new Command.OnSetParameters(OnShowParameterDescription);

            _toolsOptionsCommand.SetParameters += new Command.OnSetParameters(OnInitializeToolsOptionsCommand);
                
            // These arrange commands need only the main form, so they are set once here instead of
            // through a handler.
            _windowTileHorizontalCommand.Window = Owner;
            _windowTileVerticalCommand.Window = Owner;
            _windowCascadeCommand.Window = Owner;

            _supportAboutCommand.SetParameters += new Command.OnSetParameters(OnInitializeSupportAboutCommand);
                
            _helpAboutCommand.SetParameters += new Command.OnSetParameters(OnInitializeHelpAboutCommand);
        }

        /// <summary>
        /// The Window, Readout and Help drop-downs all run OnMenuWindowOpening, which updates the
        /// Window items' Enabled state and restyles the sub-items of the menu that opened. The
        /// channel usage event toggles the options, exit and close button while a channel is in
        /// use.
        /// </summary>
        private void RegisterMenuEventHandler()
        {
            _mbrFileExit.Click += new EventHandler(OnExitApplication);

            _mbrWindow.DropDownOpening += new EventHandler(OnMenuWindowOpening);
            _mbrWindowClose.Click += new EventHandler(OnMenuWindowClose);
            _mbrWindowCloseAll.Click += new EventHandler(OnMenuWindowCloseAll);

            _mbrActionIdentifyDevice.DropDownOpening += OnMenuWindowOpening;

            _mbrHelp.DropDownOpening += new EventHandler(OnMenuWindowOpening);
            ChannelManager.Inst.ChannelUsageChanged += new ChannelHandler(ActivateOptionsWhileChannelInUse);
        }

        /// <summary>
        /// Global open and delete requests are routed to the per-plugin command lists. Before Shown
        /// has built those lists, they are empty and such requests do nothing.
        /// </summary>
        private void RegisterEvents()
        {
            EventManager.OpenDeviceCommand += new EventHandler<NewDeviceCommandEventArgs>(OnOpenDeviceCommand);
            EventManager.DeleteDeviceCmd += new EventHandler<DeviceListDataEventArgs>(OnDeleteDeviceCmd);
        }

        #endregion

        #region eventHandler

        /// <summary>
        /// All keys reaching the main form go through the special and device shortcut checks.
        /// </summary>
        private void OnDeviceBaseFormKeyDown(object sender_, KeyEventArgs evArgs_)
        {
            CheckSpecialShortCuts(evArgs_);
        }
        #endregion

        #region help

        /// <summary>
        /// Recursively applies the OEM font and text colour to every menu item and its sub-items,
        /// depth first; separators and other non-menu items are skipped. The loop condition is
        /// equivalent to i &lt; Count, so an empty collection does nothing.
        /// </summary>
        private static void SetOemSettingsMenu(ToolStripItemCollection items_)
        {
            for (int i = 0; !(i > items_.Count - 1); i++)
            {
                ToolStripMenuItem menItem = items_[i] as ToolStripMenuItem;

                if (null != menItem)
                {
                    menItem.Font = OemSettings.FontStandard;
                    menItem.ForeColor = OemSettings.TextColorStandard;

                    SetOemSettingsMenu(menItem.DropDownItems);
                }
            }
        }

        /// <summary>
        /// Rebuilds all plugin-dependent controls and may run more than once. It resets the Devices
        /// menu to its two leading entries, empties both command lists and disposes the container
        /// of any previous selection panel. When no plugin information comes back, nothing else is
        /// created and _deviceSelectionBuilder keeps its previous value.
        /// </summary>
        private void CreateDynamicDeviceControls()
        {
            _mbrDevices.DropDownItems.Clear();
            _mbrDevices.DropDownItems.Add(_mbrDevicesList);
            _mbrDevices.DropDownItems.Add(new ToolStripSeparator());
            _openDeviceCommands.Clear();
            _deleteDeviceCommands.Clear();

            if (null != _deviceSelectionBuilder)
            {
                System.Windows.Forms.Panel panel = _deviceSelectionBuilder.GetDeviceSelectionPanel();
                if (panel != null && panel.Container != null)
                {
                    panel.Container.Dispose();
                }
            }
            IList<DeviceComponent> devPluginInfos = FrameworkManager.Inst.GetDevicePluginInformation();

            if ((devPluginInfos != null) && (devPluginInfos.Count > 0))
            {
                OemDesign oemDesign = new OemDesign(OemSettings.TextColorDisabled, 
                    OemSettings.FillColorBase, OemSettings.FontStandard, FontStyle.Bold);

                // The icon size comes from the settings snapshot taken in Init, and the panel
                // docks on the left side of the main form.
                _deviceSelectionBuilder = new DeviceSelectionBuilder(DockStyle.Left, oemDesign, this._setting.OptDeviceIconSize);
                AddDeviceListControlToMainForm(_deviceSelectionBuilder.GetDeviceSelectionPanel());

                // Plugins are checked against the current UI culture; an unsupported plugin is
                // logged and gets no menu item, button or commands.
                CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentUICulture;

                ISupportedPluginLanguages supportedPlugins = LanguageManager.Inst;

                // The automatic-detection button is added to the builder before any plugin button.
                AddF3Functions(oemDesign);

                foreach (DeviceComponent plugin in devPluginInfos)
                {
                    if (!supportedPlugins.IsSupportedByPlugin(plugin.Id, ci))
                    {
                        _log.WarnFormat("The plugin '{0}' is not supported for language '{1}'", plugin.DeviceName, ci);

                        continue;
                    }

                    // Each supported plugin gets a new open and delete command pair. The open
                    // command is shared by its menu item, its panel button and the global open
                    // event.
                    NewDeviceCommand openCmd = new NewDeviceCommand(Owner, plugin, FormWindowState.Normal);
                    DeleteDeviceCommand delCmd = new DeleteDeviceCommand(plugin);

                    AddPluginToToolStripMenuItem(plugin, openCmd);
                    AddPluginToDeviceIconList(plugin, openCmd);
                    AddPluginCommands(openCmd, delCmd);
                }
            }
        }

        /// <summary>
        /// Collects the OEM images of the automatic-detection plugin for the Large, Normal and
        /// Small sizes; Hidden has no image. This needs _deviceSelectionBuilder, which
        /// CreateDynamicDeviceControls assigns just before calling it.
        /// </summary>
        private void AddF3Functions(OemDesign oemDesign_)
        {
            Dictionary<EDeviceIconSize, Image> images = new Dictionary<EDeviceIconSize, Image>();
            int pluginId = OemSettings.AutomaticDetectPluginId;
            images.Add(EDeviceIconSize.Large, OemSettings.GetOemBigImage(pluginId));
            images.Add(EDeviceIconSize.Normal, OemSettings.GetOemNormalImage(pluginId));
            images.Add(EDeviceIconSize.Small, OemSettings.GetOemSmallImage(pluginId));

            // create and add the device button.
            CreateAndAddF3Button(oemDesign_, images);
        }

        private void CreateAndAddF3Button(OemDesign oemDesign_, Dictionary<EDeviceIconSize, Image> images_)
        {
            DeviceButton deviceButton = GetF3Button(Taldetec.Api.ml.ml_string(75, "&Readout..."), oemDesign_, images_);
            _deviceSelectionBuilder.AddDevice(deviceButton);
        }

        /// <summary>
        /// Adds the list control and a ResizePanel that receives the icon-size commands. The
        /// BringToFront calls set the z-order, which WinForms uses for docking order and overlap,
        /// and the resize panel is brought forward last.
        /// </summary>
        private void AddDeviceListControlToMainForm(Control deviceListControl_)
        {
            Owner.Controls.Add(deviceListControl_);
            deviceListControl_.BringToFront();

            ResizePanel resizePanel;

            if (!_useFlapResizeElements)
            {

                resizePanel = new ResizePanel(deviceListControl_, _resizeCommands, OemSettings.FillColorHeader, OemSettings.ArrowRight);
                Owner.Controls.Add(resizePanel);
            }
            else
            {
                resizePanel = new ResizePanel(deviceListControl_, _resizeCommands, OemSettings.FillColorHeader);
                Owner.Controls.Add(resizePanel);
                ResizeElement ctrlShowLess = new ResizeElement(resizePanel, ArrowDirection.Left);
                ResizeElement ctrlShowMore = new ResizeElement(resizePanel, ArrowDirection.Right);
                Owner.Controls.Add(ctrlShowLess);
                Owner.Controls.Add(ctrlShowMore);
                ctrlShowMore.BringToFront();
                resizePanel.AddResizeElement(ctrlShowMore);
                ctrlShowLess.BringToFront();
                resizePanel.AddResizeElement(ctrlShowLess);
            }
            resizePanel.BringToFront();
        }

        /// <summary>
        /// Registers the pair for the event lookups and attaches their handlers. The open command
        /// creates the mask in OnInitializeNewDeviceCommand, and the delete command performs the
        /// deletion in OnDeleteDeviceCmd.
        /// </summary>
        private void AddPluginCommands(NewDeviceCommand openCmd_, DeleteDeviceCommand delCmd_)
        {
            _openDeviceCommands.Add(openCmd_);
            _deleteDeviceCommands.Add(delCmd_);

            openCmd_.SetParameters += new Command.OnSetParameters(OnInitializeNewDeviceCommand);
            delCmd_.SetParameters += new Command.OnSetParameters(OnDeleteDeviceCmd);
        }

        /// <summary>
        /// Builds a plugin's panel button from three size images, with the small one converted from
        /// the plugin's icon. It uses the builder's design for the enabled state, a separate
        /// header-coloured design for the disabled state, and the plugin's shortcut key.
        /// </summary>
        private void AddPluginToDeviceIconList(DeviceComponent plugin_, NewDeviceCommand openCmd_)
        {
            Dictionary<EDeviceIconSize, Image> images = new Dictionary<EDeviceIconSize, Image>();
            images.Add(EDeviceIconSize.Large, plugin_.OemBigImage);
            images.Add(EDeviceIconSize.Normal, plugin_.OemNormalImage);
            images.Add(EDeviceIconSize.Small, (plugin_.OemDataIcon.ToBitmap()));

            OemDesign oemDesignDisabled = new OemDesign(OemSettings.TextColorDisabled, OemSettings.FillColorHeader);

            DeviceButton deviceButton = new DeviceButton(plugin_.OemSetName,
                images, 
                openCmd_, _deviceSelectionBuilder.OemDesign, oemDesignDisabled, 
                plugin_.DeviceShortKey, false);

            _deviceSelectionBuilder.AddDevice(deviceButton);
        }

        /// <summary>
        /// Creates the F3 device button.
        /// </summary>
        private DeviceButton GetF3Button(string buttonText_, OemDesign design_, Dictionary<EDeviceIconSize, Image> images_)
        {
            // Binds the button to a new DetectCurrentDeviceCommand and to F3. The last argument is
            // true here and false for the plugin buttons.
            OemDesign oemDesignF3Disabled = new OemDesign(OemSettings.TextColorDisabled, OemSettings.FillColorHeader);
            DeviceButton buttonF3 = new DeviceButton(buttonText_, images_, new DetectCurrentDeviceCommand(),
                    design_, oemDesignF3Disabled, Keys.F3, true);
            return buttonF3;
        }

        /// <summary>
        /// Appends one Devices menu item per plugin, after the list entry and separator, using the
        /// plugin's small image and shortcut key and running the shared open command.
        /// </summary>
        private void AddPluginToToolStripMenuItem(DeviceComponent plugin_, NewDeviceCommand openCmd_)
        {
            ToolStripMenuItem menuItem = new MenubarItem(plugin_.OemSetName,
                ml.ml_string(1109, "Opens device mask of specified device."),
                plugin_.OemSmallImage, plugin_.DeviceShortKey, openCmd_);

            _mbrDevices.DropDownItems.Add(menuItem);
        }

        /// <summary>
        /// Two-step hidden shortcuts. With Ctrl or Shift held (either is enough), F12 sets
        /// _isShortCut, and the next key pressed with Ctrl or Shift runs one action and clears the
        /// flag. Without those modifiers, the key is first looked up in the device panel; if
        /// nothing is found, F1 opens help contents, but only while no MDI child is open.
        /// </summary>
        private void CheckSpecialShortCuts(KeyEventArgs evArgs_)
        {
            if (evArgs_.Control | evArgs_.Shift)
            {
                if (evArgs_.KeyCode == Keys.F12)
                {
                    _isShortCut = true;
                }
                else if (_isShortCut)
                {
                    switch (evArgs_.KeyCode)
                    {
                        case Keys.V:
                            DataVisualizer vis = new DataVisualizer { Text = @"DataVisualizer" };
                            vis.Show();
                            break;
                        case Keys.N:
                            // Leaves the maximized or minimized state first, so that the 1024×600
                            // size applies to the visible window.
                            Owner.WindowState = FormWindowState.Normal;
                            Owner.Size = new Size(1024, 600);
                            break;
                        case Keys.S:
                            EventManager.OnSendStatusInfo(this, @"Current Size is: " + Owner.Size);
                            break;
                        case Keys.T:
                            // Switches between no minimum (0×0) and the Init value 675×380,
                            // decided by the current minimum width: a width of 0 restores the
                            // limit.
                            Owner.MinimumSize = (0 != Owner.MinimumSize.Width) ? new Size(0, 0) : new Size(675, 380);
                            EventManager.OnSendStatusInfo(this, @"Minimum Size set to: " + Owner.MinimumSize);
                            break;
                        case Keys.OemOpenBrackets:
                            string info = string.Empty;
                            info += @"- - - - - - - - -@1";
                            info += string.Format(@"ShortCut: {0} - {1}@1", @"Strg+Shift+F12", @"Initialize the Special-ShortCut-Function.");
                            info += @"- - - - - - - - -@1";
                            info += string.Format(@"ShortCut: {0} - {1}@1", @"Strg+Shift+V", @"Opens the Device-Communication-Visualizer.");
                            info += string.Format(@"ShortCut: {0} - {1}@1", @"Strg+Shift+N", @"Resize the MainForm onto Netbook-Size (1024 x 600).");
                            info += string.Format(@"ShortCut: {0} - {1}@1", @"Strg+Shift+S", @"Shows the curretn Size of the MainForm.");
                            info += string.Format(@"ShortCut: {0} - {1}@1", @"Strg+Shift+T", @"Toggle the Minimum-Size of the MainForm between [640 x 480] and [0x0].");
                            info += string.Format(@"ShortCut: {0} - {1}@1", @"Strg+Shift+?", @"Show this Information.");
                            // Each @1 marker becomes a line break before the text is shown.
                            info = info.Replace(@"@1", Environment.NewLine);

                            TaldetecMsgBox.Show(Owner, info, @"ShortCut-Information-Keys", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            break;
                        case Keys.U:
                            break;
                    }

                    // Cleared after any second key, even an unhandled one, so a wrong key needs
                    // F12 again.
                    _isShortCut = false;
                }
            }
            else
            {
                // Plugin and detection buttons answer their own shortcut keys first. This works
                // only after the panel has been built on Shown.
                Command command = (null != _deviceSelectionBuilder) ? _deviceSelectionBuilder.GetCommand(evArgs_.KeyCode) : null;

                if (command == null)
                {
                    // The F1 fallback applies only with no MDI child open.
                    int mdiChildCount = Owner.MdiChildren.Length;

                    if (mdiChildCount == 0)
                    {
                        if (Keys.F1 == evArgs_.KeyCode)
                        {
                            command = new HelpContentCommand();
                        }
                    }
                }

                if (command != null)
                {
                    // Runs the found command directly with ExecuteMain, whether it came from the
                    // panel or from the F1 fallback.
                    command.ExecuteMain();
                }
            }
        }
        #endregion

    }
}
