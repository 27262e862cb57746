namespace Taldetec.Calratro.Gui.Windows.Application
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;
    using System.Threading;
    using System.Windows.Forms;
    using Taldetec.Api.Common.Events;
    using Taldetec.Api.Core;
    using Taldetec.Api.Exceptions;
    using Taldetec.Api.Exception.Temp;
    using Taldetec.Api.Gui;
    using Taldetec.Api.Gui.Extensions;
    using Taldetec.Api.Gui.Forms;
    using Taldetec.Api.Gui.Forms.Templates;
    using Taldetec.Api.Tools;
    using Taldetec.Communication;
    using Taldetec.Communication.Events;
    using Taldetec.Api.Oem;
    using Taldetec.Api.MultiLang;
    using static Taldetec.Api.MultiLang.MultiLangBase<Taldetec.Api.ml>;
    using System.IO;
    using Taldetec.Api.Logging;
    using Taldetec.Api.Gui.Sessions;

    /// <summary>
    /// Implements an anchor and container base class for all MDI form windows
    /// contained in this application.
    /// </summary>
    public class MainForm : BaseFormTemplate, IActivateApp
    {
        #region Attributes

        // Windows messages handled in WndProc.
        private const int WM_CLOSE = 0x0010;
        private const int WM_ACTIVATEAPP = 0x001C;
        private const int WM_DEVICECHANGE = 0x0219;

        // Device change event types and device types.
        private const int DBT_DEVNODES_CHANGED = 7;
        /// <summary>
        /// DBT_DEVICEARRIVAL is 0x8000 and DBT_DEVICEREMOVECOMPLETE is 0x8004.
        /// </summary>
        private const int DBT_DEVICEARRIVAL = 32768;
        private const int DBT_DEVICEREMOVECOMPLETE = 32772;
        private const int DBT_DEVTYP_PORT = 3;

        // Waiting time after a device change before the COM ports are refreshed.
        private const int DeviceArrivalTimeoutMs = 60;

        private readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(MainForm));

        // Static reference to the main form instance.
        private static MainForm _mainForm = null;

        // Form to show a progress bar for a longer period of time.
        private FormWait _formWait = null;
        /// <summary>
        /// Guards every read and write of _formWait.
        /// </summary>
        private object _lockFormWait = new object();

        // The current (main) session instance of Q-Suite GUI.
        private Taldetec.Api.Gui.Sessions.MainFormSession _mainSession;

        // Designer components and controls.
        private IContainer components = null;
        private Panel HeaderPanel;
        private MenuStrip AppMenuBar;
        private Panel ToolbarPanel;
        private ToolStrip AppToolBar;
        private StatusStrip AppStatusBar;
        private PictureBox AppLogo;
        private ToolStripStatusLabel sbrInfo;
        private ToolStripStatusLabel sbrDatabaseLabel;
        private ToolStripStatusLabel sbrDatabase;
        private ToolStripStatusLabel sbrDatePanel;
        private ToolStripStatusLabel sbrTimePanel;
        private System.Windows.Forms.Timer DateTimeTimer;
        private ToolStripStatusLabel sbrPortNameLabel;
        private ToolStripStatusLabel sbrPortName;

        #endregion

        #region Properties

        /// <summary>
        /// Simplified global access to the first created instance of this class.
        /// </summary>
        public static MainForm Inst
        {
            get
            {
                // Null until the first MainForm constructor has run.
                return _mainForm;
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Raised with true on activation and false on deactivation of the application.
        /// </summary>
        public event DgtActivateApp ActivateApp;

        #endregion

        #region C'tors (overloaded)

        /// <summary>
        /// Initializes this singleton class instance.
        /// </summary>
        public MainForm() : this(null)
        {
            // Passes the control to another C'tor.
        }
        #endregion

        #region C'tors (overloaded)

        /// <summary>
        /// Initializes this singleton class instance with a known session.
        /// When created here, the session will just contain the link to this MainForm if so empty.
        /// if not empty the session will be completed here (menu, toolbar, status controls).. 
        /// </summary>
        /// <param name="mainSession_">contains a session of the main form session.</param>
        public MainForm(MainFormSession mainSession_)
        {
            // Only the first instance becomes Inst. Later instances never replace it.
            if (null == _mainForm)
                _mainForm = this;

            InitInstance(mainSession_);
        }

        #endregion

        #region Event Handler (OnSizeChanged)

        private void OnSizeChanged(object sender_, EventArgs evArgs_)
        {
            // Repaints the whole form so the centered background image follows the new size.
            Refresh();
        }

        #endregion

        #region Methods
        
        private void InitInstance(MainFormSession mainSession_)
        {
            InitializeComponent();
            // The main menu is set again here, in addition to the designer setting.
            MainMenuStrip = AppMenuBar;

            _mainSession = mainSession_;
            if (null != _mainSession)
            {
                // Transfer the owned controls, ...
                _mainSession.Init(this, AppMenuBar, AppToolBar, AppStatusBar);
                // Errors reported by the session's actions are shown through
                // TaldetecExceptionShow.
                _mainSession.ActionNotification.OnError += ActionNotification_OnError;
            }

            // Name and accessories
            Text = OemSettings.ProductNameShort;
            SetOemSettings();

            // Position and size (at runtime, with current values from Environment)
            StartPosition = FormStartPosition.CenterScreen;

            Load += OnFormLoad;
            Shown += OnFirstShown;
        }

        /// <summary>
        /// Called at very first time when form was visible.
        /// This will trigger the update the status bar.
        /// </summary>
        private void OnFirstShown(object sender_, EventArgs evArgs_)
        {
            // Detached first so the refresh runs only on the first Shown.
            Shown -= OnFirstShown;
            // Load runs before Shown, so RegisterEvents has already attached OnComPortChanged. The
            // refresh can then fill the port field in the status bar.
            ComManager.Inst.RefreshComPorts();
        }

        #region Protected Methods (Dispose)
    
        /// <summary>
        /// UnregisterEvents can run here after it already ran in OnFormClosing. Each removal then
        /// finds the handler already gone.
        /// </summary>
        protected override void Dispose(bool disposing_)
        {
            if (disposing_)
            {
                // Ensures no left over references into your class instance
                UnregisterEvents();

                if (null != components)
                {
                    components.Dispose();
                    components = null;
                }
            }
            base.Dispose(disposing_);
        }

        #endregion

        /// <summary>
        /// Sets the necessary control elements with the recent Oem settings.
        /// </summary>
        private void SetOemSettings()
        {
            // The main form itself....
            WriteOemSettings(this, OemSettings.FillColorBase);

            // The workspace without a session ...
            foreach (Control c in Controls)
            {
                // ...if found...
                if (c is MdiClient)
                {
                    // The MdiClient is the workspace that exists because IsMdiContainer is set.
                    // Only the first one found is styled.
                    c.ForeColor = OemSettings.TextColorStandard;
                    c.BackColor = OemSettings.FillColorBase;
                    c.Font = new Font(OemSettings.FontStandard, FontStyle.Regular);
                    break;
                }
            }

            // ...then other objects.
            Icon = OemSettings.AppIcon;

            WriteOemSettings(HeaderPanel, OemSettings.FillColorMainFormHeader);
            WriteOemSettings(ToolbarPanel, OemSettings.FillColorMainFormHeader);
            WriteOemSettings(AppMenuBar, OemSettings.FillColorMainFormHeader);
            WriteOemSettings(AppToolBar, OemSettings.FillColorMainFormHeader);

            // The status bar will be up to the bottom of the main form.
            WriteOemSettings(AppStatusBar, OemSettings.FillColorFooter);

            // Set the logo inside the HeaderPanel
            WriteOemSettings(AppLogo, OemSettings.FillColorHeader);
            AppLogo.Image = OemSettings.AppLogo;

            // Set the picture in the background
            BackgroundImage = OemSettings.AppBackGroundLogo;

            sbrInfo.ForeColor = OemSettings.TextColorTitle;
            sbrPortName.ForeColor = OemSettings.TextColorTitle;
            sbrDatabase.ForeColor = OemSettings.TextColorTitle;
            sbrPortNameLabel.ForeColor = OemSettings.TextColorDisabled;
            // The other status labels copy the disabled text color from the port label.
            sbrDatabaseLabel.ForeColor = sbrPortNameLabel.ForeColor;
            sbrDatePanel.ForeColor = sbrPortNameLabel.ForeColor;
            sbrTimePanel.ForeColor = sbrPortNameLabel.ForeColor;
        }

        /// <summary>
        /// Writes the Oem specific settings to a given control.
        /// </summary>
        /// <param name="control_">A ref to any control within this solution.</param>
        /// <param name="backColor_">Mandatory parameter because of various back colors.</param>
        private void WriteOemSettings(Control control_, Color backColor_)
        {
            control_.ForeColor = OemSettings.TextColorStandard;
            control_.BackColor = backColor_;
            control_.Font = new Font(OemSettings.FontStandard, FontStyle.Regular);
        }

        /// <summary>
        /// Registers several events for the final main form.
        /// </summary>
        private void RegisterEvents()
        {
            // Register Form events...
            this.FormClosing += OnFormClosing;

            // Register Cross-Form events...
            EventManager.ExceptionData += OnExceptionDataReceived;
            EventManager.SendStatusInfo += OnSendStatusInfo;
            EventManager.UpdateDatabaseName += OnUpdateDatabaseName;
            ComManager.Inst.ComPortChanged += OnComPortChanged;

            EventManager.SetGuiEnabled += OnSetGuiEnabled;
            EventManager.SetProgress += OnSetProgress;

            this.SizeChanged += OnSizeChanged;
        }


        /// <summary>
        /// Unregisters several events of the main form.
        /// </summary>
        private void UnregisterEvents()
        {
            EventManager.SetProgress -= OnSetProgress;
            EventManager.SetGuiEnabled -= OnSetGuiEnabled;
            ComManager.Inst.ComPortChanged -= OnComPortChanged;
            EventManager.UpdateDatabaseName -= OnUpdateDatabaseName;
            EventManager.SendStatusInfo -= OnSendStatusInfo;
            EventManager.ExceptionData -= OnExceptionDataReceived;
            this.FormClosing -= OnFormClosing;

            // The handler was only attached if the window list item existed at load time.
            if (null != AppMenuBar && null != AppMenuBar.MdiWindowListItem)
                AppMenuBar.MdiWindowListItem.DropDownOpening -= OnMdiWindowListItemOpening;

            DateTimeTimer.Tick -= OnDateTimeTimerTick;
            SizeChanged -= OnSizeChanged;
            Load -= OnFormLoad;
        }


        #region Event Handler (BaseFormTemplate)

        private void OnFormLoad(object sender_, EventArgs evArgs_)
        {
            if (InvokeRequired)
            {
                // Runs the handler again on the UI thread, and this call waits until it finishes.
                Invoke(new System.Action(() => OnFormLoad(sender_, evArgs_)));
            }
            else
            {
                // Fire every second ;-)
                DateTimeTimer.Tick += OnDateTimeTimerTick;
                DateTimeTimer.Start();
                // One tick right away so date and time appear without waiting a second.
                OnDateTimeTimerTick(this, EventArgs.Empty);


                // This is the screen holding the form, which need not be the primary one.
                Screen scrPrimary = Screen.FromControl(this);
                Rectangle rctWorking = scrPrimary.WorkingArea;

                // Set the maximum allowed size
                int requiredHeight = 600;
                int requiredWidth = 1024;

                // Working area 1920x1040 gives height 800 (over 1000) and width 1200 (over 1900),
                // so the window is 1200x800. The sizes never grow beyond these steps, and the
                // 1024x600 minimum is kept even on a smaller working area.
                if (rctWorking.Height > 1200)
                {
                    requiredHeight = 1000;
                }
                else if (rctWorking.Height > 1000)
                {
                    requiredHeight = 800;
                }

                if (rctWorking.Width > 1900)
                {
                    requiredWidth = 1200;
                }
                else if (rctWorking.Width > 1250)
                {
                    requiredWidth = 1100;
                }

                Size = new Size(requiredWidth, requiredHeight);

                // Position of the window
                StartPosition = FormStartPosition.CenterScreen;
                // Offsets start from the working area's origin, so centering also works on a
                // screen that does not sit at (0,0). With 1920x1040 and 1200x800: Top =
                // (1040-800)/2 = 120 and Left = (1920-1200)/2 = 360.
                Top = rctWorking.Top + (rctWorking.Height - Size.Height) / 2;
                Left = rctWorking.Left + (rctWorking.Width - Size.Width) / 2;

                // Size of the window
                WindowState = FormWindowState.Normal;


                if (null != AppMenuBar.MdiWindowListItem)
                    AppMenuBar.MdiWindowListItem.DropDownOpening += OnMdiWindowListItemOpening;

                if (_mainSession != null)
                {
                    // This runs before RegisterEvents. It fills the status bar directly and writes
                    // the same path back into the session.
                    OnUpdateDatabaseName(this, _mainSession.LastUsedDatabasePath);
                }

                // for status of deviceManager...
                RegisterEvents();

                var culture = Thread.CurrentThread.CurrentCulture;
                var uiCulture = Thread.CurrentThread.CurrentUICulture;
                _log.InfoFormat("Culture={0}, uiCulture={1}", culture.Name, uiCulture.Name);

                // This replaces the designer texts, for example "Port" and "Ready", with localized
                // ones.
                TranslateText();
                ComTrace.StartUp("%TEMP%", "ComTrace.log", false, false, false, true);
                ComTrace.WriteFormat("*** Start *** Culture={0}, uiCulture={1}", culture, uiCulture);
            }
        }

        #endregion

        private void TranslateText()
        {
            sbrPortNameLabel.Text = ml_string(554, "Interface");
            sbrDatabaseLabel.Text = ml_string(555, "Database");
            sbrInfo.Text = ml_string(556, "Ready");
        }

        private void OnFormClosing(object sender_, FormClosingEventArgs evArgs_)
        {
            if (InvokeRequired)
            {
                Invoke(new System.Action(() => OnFormClosing(sender_, evArgs_)));
            }
            else
            {
                // Another FormClosing handler may already have cancelled the close. The events
                // then stay attached because the form keeps running.
                if (null != evArgs_ && evArgs_.Cancel)
                {
                    // Do nothing, e.g. error!
                }
                else
                {
                    UnregisterEvents();
                }
            }
        }

        private void OnMdiWindowListItemOpening(object sender_, EventArgs evArgs_)
        {
            if (InvokeRequired)
            {
                Invoke(new System.Action(() => OnMdiWindowListItemOpening(sender_, evArgs_)));
            }
            else
            { 
                // Resets all close reasons of all open subordinated forms.
                foreach (Form f in MdiChildren)
                {
                    // Done for every open child before the window list opens.
                    f.ResetCloseReason();
                }

                // Ensures that after re-activating the main form,
                // the last visible child form is brought to front.
                ReactivateMdiChild();
            }
        }

        #endregion

        #region Overrides (Control)

        /// <summary>
        /// Overrides the standard method in order to read some messages for:
        /// Detecting USB device changes (WM_DEVICECHANGE).
        /// Closing all MDI children before the main form closes (WM_CLOSE).
        /// Forwarding the application activation state to the ActivateApp event (WM_ACTIVATEAPP).
        /// </summary>
        [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
        protected override void WndProc(ref Message winMsg_)
        {
            if (winMsg_.Msg == WM_DEVICECHANGE)
            {
                // A device was added, removed or changed.
                int wParam = winMsg_.WParam.ToInt32();
                // Only arrival, removal and node changes are handled. DBT_DEVNODES_CHANGED carries
                // no header in lParam.
                if (DBT_DEVICEARRIVAL == wParam || DBT_DEVICEREMOVECOMPLETE == wParam || DBT_DEVNODES_CHANGED == wParam)
                {
                    // The same lParam value is printed twice, as hex and as decimal.
                    string message = String.Format("Device-Event {0}: lParam=0x{1:X8}={1}",
                        DBT_DEVICEARRIVAL == wParam ? "neues Gerät"
                        : DBT_DEVICEREMOVECOMPLETE == wParam ? "Gerät entfernt"
                        : "Geräteänderung", winMsg_.LParam.ToInt64());
                    _log.Debug(message);

                    int devType = 0;
                    if (DBT_DEVNODES_CHANGED != wParam && winMsg_.LParam != IntPtr.Zero)
                    {
                        try
                        {
                            // The device type is the second 32-bit field of the broadcast header
                            // that lParam points to, after its size field, so it is read at byte
                            // offset 4.
                            devType = Marshal.ReadInt32(winMsg_.LParam, 4);
                        }
                        catch (System.Exception ex)
                        {
                            _log.Error(message, ex);
                        }
                    }

                    // If this is a port, update the list of available COM ports.
                    // Also care about repetitions itself.
                    if (DBT_DEVTYP_PORT == devType || 0 == devType)
                    {
                        // The device type stays 0 for DBT_DEVNODES_CHANGED, for a zero lParam and
                        // for a failed read, so those cases also refresh the ports. The sleep runs
                        // on the UI thread and blocks message handling for 60 ms on every matching
                        // event.
                        Thread.Sleep(DeviceArrivalTimeoutMs);

                        ComManager.Inst.RefreshComPorts();
                    }
            }
            }
            else if (winMsg_.Msg == WM_CLOSE)
            {
                // Close all MDI Childs...
                foreach (Form f in MdiChildren)
                {
                    f.Close();

                    // A child that cancels its closing is not disposed. Returning here skips
                    // base.WndProc, so the WM_CLOSE is dropped and the main form stays open.
                    if (!f.IsDisposed)
                    {
                        // Refused to close the MDIChild form because of error, etc. 
                        return;
                    }
                }

                // ...but only if there is no other child form left
                if (MdiChildren.Any())
                    return;
            }
            else if(winMsg_.Msg == WM_ACTIVATEAPP)
            {
                // Get if it's a Deactivation (wParamValue = 0) or an Activation (wParamValue = 1)
                // https://docs.microsoft.com/en-us/windows/desktop/winmsg/wm-activateapp
                int wParamValue = 0;
                wParamValue = winMsg_.WParam.ToInt32();

                // Any non-zero wParam means the application is being activated. Zero means it is
                // being deactivated.
                ActivateApp?.Invoke(wParamValue != 0);
            }

            // Default behavior for all other windows messages...
            base.WndProc(ref winMsg_);
        }

        #endregion

        #region Event Handler (AppTimer)

        /// <summary>
        /// Updates the data and time info in the status bar.
        /// </summary>
        /// <remarks>
        /// sender_ : DateTimeTimer
        /// evArgs_ : EventArgs.Empty
        /// </remarks>
        private void OnDateTimeTimerTick(Object sender_, EventArgs evArgs_)
        {
            // Checked before Invoke so no call is marshaled while the form is being disposed.
            if (Disposing)
                return;

            if (InvokeRequired)
            {
                // Invoke is synchronous, so the calling thread waits until the UI thread has
                // updated the labels.
                Invoke(new System.Action(() => OnDateTimeTimerTick(sender_, evArgs_)));
            }
            else
            {
                // localized
                CultureInfo ci = Thread.CurrentThread.CurrentUICulture;
                // Formatted with the UI culture, not the current culture, so date and time follow
                // the display language.
                sbrDatePanel.Text = DateTime.Now.ToString(ci.DateTimeFormat.ShortDatePattern, ci);
                sbrTimePanel.Text = DateTime.Now.ToString(ci.DateTimeFormat.LongTimePattern, ci);
            }
        }

        #endregion

        #region Event Handler (EventManager)

        /// <summary>
        /// Updates the info field in the status bar. If the given parameter is null,
        /// the info field will be cleared with an empty string.
        /// </summary>
        private void OnSendStatusInfo(Object sender_, String text_)
        {
            if (Disposing)
                return;

            if (InvokeRequired)
            {
                Invoke(new System.Action(() => OnSendStatusInfo(sender_, text_)));
            }
            else
                sbrInfo.Text = text_ ?? String.Empty;
        }

        /// <summary>
        /// Updates the database field in the status bar.
        /// </summary>
        private void OnUpdateDatabaseName(Object sender_, String name_)
        {
            if (Disposing)
                return;

            if (InvokeRequired)
            {
                Invoke(new System.Action(() => OnUpdateDatabaseName(sender_, name_)));
            }
            else
            {
                string name = string.Empty;
                if (!String.IsNullOrWhiteSpace(name_))
                {
                    // The input is trimmed and reduced to the file name without folder and
                    // extension, for example a path ending in "Meas.sdf" shows "Meas". Null or
                    // whitespace shows an empty field.
                    name = Path.GetFileNameWithoutExtension(name_.Trim());
                }
                if (_mainSession != null)
                {
                    // The untrimmed value, including null, is stored in the session and used as
                    // the tooltip.
                    _mainSession.LastUsedDatabasePath = name_;
                }
                sbrDatabase.Text = name;
                sbrDatabase.ToolTipText = name_;
            }
        }

        #endregion

        #region Event Handler (ComManager and DeviceNotifier)

        /// <summary>
        /// Updates the port name in the status bar when the current default port changed.
        /// </summary>
        private void OnComPortChanged(Object sender_, ComPortChangedEvArgs evArgs_)
        {
            // A null argument is dropped before any thread switch.
            if (null == evArgs_)
                return;

            if (Disposing)
                return;

            if (InvokeRequired)
            {
                Invoke(new System.Action(() => OnComPortChanged(sender_, evArgs_)));
            }
            else
            { 
                // UI event to update port text in status bar with a default value.
                if (evArgs_.IsCurrentDefault)
                    SetPortName(evArgs_.Name, evArgs_.IsPortKnown);
            }
        }


        /// <summary>
        /// Updates the port name in the status bar.
        /// </summary>
        /// <param name="portName_">
        /// If <code>NULL</code> or white spaces only, the port name in
        /// the status bar will be cleared with an empty string.
        /// </param>
        /// <param name="isAvailable_">
        /// <code>TRUE</code> if the given port name belongs to the known devices list.
        /// Otherwise (port cannot reside in the devices list or was removed recently)
        /// this flag will be passed as <code>FALSE</code>.
        /// </param>
        private void SetPortName(String portName_, Boolean isAvailable_)
        {
            if (String.IsNullOrWhiteSpace(portName_))
                portName_ = String.Empty;

            if (!sbrPortName.Text.Equals(portName_))
                sbrPortName.Text = portName_;

            // The warning appears only when the availability flag changes from enabled to
            // disabled. Repeated "unavailable" notices therefore show one box, and the next
            // warning needs an "available" notice first. The label starts enabled, so the first
            // "unavailable" notice always warns.
            if (sbrPortName.Enabled != isAvailable_)
            {
                sbrPortName.Enabled = isAvailable_;
                if (!isAvailable_)
                {
                    // If is disabled, ensure that a warning appears.

                    string caption = ml_string(184, "Serial Interface"); ;
                    string msg;
                    if (String.IsNullOrEmpty(portName_))
                    {
                        msg = ml_string(185, "No serial interface configured!{99}Open the options dialog and select the correct serial interface!");
                        TaldetecMsgBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                    else
                    {
                        // The template is trimmed before the port name is inserted. The adapter
                        // hint then follows on a new line.
                        msg = ml_string(85, "The configured serial interface '{0}' is currently unavailable!").Trim();
                        msg = String.Format(msg, portName_);
                        msg += Environment.NewLine;
                        msg += ml_string(581, "Is the infrared adapter correctly connected?");
                        TaldetecMsgBox.Show(msg, caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
            }
        }
        #endregion

        #region Event Handler (Common)

        private void OnExceptionDataReceived(Object sender_, ExceptionDataEventArgs evArgs_)
        {
            if (null == evArgs_)
                return;

            if (InvokeRequired)
            {
                Invoke(new System.Action(() => OnExceptionDataReceived(sender_, evArgs_)));
            }
            else
            {
                // Shown modally, which blocks the UI thread until the dialog closes.
                ExceptionForm form = new ExceptionForm(evArgs_.Data);
                form.ShowDialog(this);
            }
        }

        private void ActionNotification_OnError(object sender_, Taldetec.Api.Core.ErrorEventArgs evArgs_)
        {
            TaldetecExceptionShow.Show(sender_, evArgs_);
        }

        /// <summary>
        /// Shows and hides an encapsulated wait form containing a progress bar to user during a longer running task.
        /// Because of multiple or even nested calls of different threads - there are several situation imaginable - 
        /// the read/write access to the wait form instance member is locked.
        /// </summary>
        private void OnSetGuiEnabled(object sender_, EnableGuiEventArgs evArgs_)
        {
            if (null == evArgs_)
                return;

            if (InvokeRequired)
            {
                Invoke(new System.Action(() => OnSetGuiEnabled(sender_, evArgs_)));
            }
            else
            {
                _log.DebugFormat("*** OnSetGui{0}abled '{1}, {2}' {3}", 
                    evArgs_.Enabled ? "En" : "Dis", 
                    evArgs_.Caption, evArgs_.Message, evArgs_.ShowProgress ? "(WithProgress)" : string.Empty);
                // The whole main form is disabled or enabled together with the wait form.
                Enabled = evArgs_.Enabled;

                bool bShowMsgBox = false;
                lock (_lockFormWait)
                {
                    if (evArgs_.ShowProgress)
                    {
                        // A wait form in the middle of disposal is not closed a second time.
                        if (null != _formWait && !_formWait.Disposing)
                            _formWait.Close();

                        // A wait form that is still open is closed first, so only one is tracked.
                        // The new one gets the main form's size and is owned by it.
                        _formWait = new FormWait(evArgs_.Id, Size);
                        _formWait.Show(this);

                        // max. window bounds..
                        Cursor.Current = Cursors.WaitCursor;
                    }
                    else
                    {
                        Cursor.Current = Cursors.Default;
                        if (null != _formWait && !_formWait.Disposing)
                        {
                            // The closing message box appears only if the wait form is still
                            // visible. If OnSetProgress has already hidden it with an amount of 0,
                            // the result message is never shown.
                            if (_formWait.Visible)
                                bShowMsgBox = true;

                            _formWait.Close();
                        }
                        // Cleared in every case, so the next progress call finds no wait form.
                        _formWait = null;
                    }
                }

                // The box appears only if there is a caption or a message to show.
                if (bShowMsgBox && (!string.IsNullOrEmpty(evArgs_.Caption) || !string.IsNullOrEmpty(evArgs_.Message)))
                {
                    var icon = MessageBoxIcon.Asterisk;
                    // Any result other than Ok shows the error icon.
                    if (ECmdResult.Succeeded != evArgs_.Result)
                        icon = MessageBoxIcon.Error;

                    // Do it outside in order that the title-text for FormWait is not overwritten by the parent position.
                    TaldetecMsgBox.Show(this, 
                        evArgs_.Caption ?? String.Empty, 
                        evArgs_.Message ?? String.Empty, 
                        MessageBoxButtons.OK, icon);
                }
            }
        }

        /// <summary>
        /// Updates the progress bar while longer running tasks.
        /// In this handler the read/write to the wait form instance member is thread safe locked.
        /// </summary>
        private void OnSetProgress(object sender_, ProgressEventArgs evArgs_)
        {
            if (null == evArgs_)
                return;

            if (InvokeRequired)
            {
                Invoke(new System.Action(() => OnSetProgress(sender_, evArgs_)));
            }
            else
            {
                lock (_lockFormWait)
                {
                    if (null != _formWait)
                    {
                        // An amount of 0 only hides the wait form and keeps the reference. The
                        // next disable call then closes it, but without the message box.
                        if (0 != evArgs_.Amount)
                        {
                            _formWait.Step(evArgs_);
                            Cursor.Current = Cursors.WaitCursor;
                            // Returning inside the lock releases it as usual.
                            return;
                        }

                        _formWait.Visible = false;
                        Cursor.Current = Cursors.Default;
                    }
                }
            }
        }
        #endregion

        #region Special Form behaviors

        protected override void OnKeyDown(KeyEventArgs evArgs_)
        {
            Keys key = evArgs_.KeyCode;

            // Special handling of Alphanumeric keys with the numeric keypad 
            // Forwards to string representation to enable implicite alphanumeric input.
            bool isNumPad = (key >= Keys.NumPad0) && (key <= Keys.NumPad9);
            // KeyPreview is set, so the form sees keypad keys before its child controls.
            if (isNumPad)
            {
                SendAlternativeKeyCodeForNumPad(key);
                // The original keypad press is suppressed. The digit then reaches the focused
                // control only through SendKeys.
                evArgs_.SuppressKeyPress = true;
            }

            base.OnKeyDown(evArgs_);
        }

        /// <summary>
        /// Sends the digit of a numpad key code as string.
        ///  
        /// Sending alternative string values will be required to be parsed within
        /// controls like the numeric up/down control or the alphanumeric version.
        /// </summary>
        private void SendAlternativeKeyCodeForNumPad(Keys key_)
        {
            // NumPad0..NumPad9 have key codes 96..105. NumPad7 is 103, and 103 - 96 = 7, which is
            // sent as "7". Only single digits get here, so no SendKeys control characters are
            // sent.
            char ch2send = (char)key_;

            int num = ch2send - 96;
            string str = num.ToString();

            SendKeys.Send(str);
        }

        #endregion

        #region Designer

        private void InitializeComponent()
        {
            components = new Container();
            HeaderPanel = new Panel();
            AppLogo = new PictureBox();
            ToolbarPanel = new Panel();
            AppToolBar = new ToolStrip();
            AppMenuBar = new MenuStrip();
            AppStatusBar = new StatusStrip();
            sbrInfo = new ToolStripStatusLabel();
            sbrPortNameLabel = new ToolStripStatusLabel();
            sbrPortName = new ToolStripStatusLabel();
            sbrDatabaseLabel = new ToolStripStatusLabel();
            sbrDatabase = new ToolStripStatusLabel();
            sbrDatePanel = new ToolStripStatusLabel();
            sbrTimePanel = new ToolStripStatusLabel();
            DateTimeTimer = new System.Windows.Forms.Timer(components);
            HeaderPanel.SuspendLayout();
            ((ISupportInitialize)AppLogo).BeginInit();
            ToolbarPanel.SuspendLayout();
            AppStatusBar.SuspendLayout();
            SuspendLayout();
            // 
            // HeaderPanel
            // 
            HeaderPanel.Controls.Add(AppLogo);
            HeaderPanel.Controls.Add(ToolbarPanel);
            HeaderPanel.Controls.Add(AppMenuBar);
            HeaderPanel.Dock = DockStyle.Top;
            HeaderPanel.Location = new Point(0, 0);
            HeaderPanel.Margin = new Padding(4, 4, 4, 4);
            HeaderPanel.Name = "HeaderPanel";
            HeaderPanel.Size = new Size(355, 62);
            HeaderPanel.TabIndex = 1;
            // 
            // AppLogo
            // 
            AppLogo.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            AppLogo.BackColor = Color.Transparent;
            AppLogo.Location = new Point(18, 0);
            AppLogo.Margin = new Padding(0, 4, 4, 4);
            AppLogo.Name = "AppLogo";
            AppLogo.Size = new Size(265, 62);
            AppLogo.TabIndex = 2;
            AppLogo.TabStop = false;
            // 
            // ToolbarPanel
            // 
            ToolbarPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            ToolbarPanel.Controls.Add(AppToolBar);
            ToolbarPanel.Location = new Point(0, 32);
            ToolbarPanel.Margin = new Padding(4, 0, 0, 4);
            ToolbarPanel.Name = "ToolbarPanel";
            ToolbarPanel.Size = new Size(202, 31);
            ToolbarPanel.TabIndex = 1;
            // 
            // AppToolBar
            // 
            AppToolBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            AppToolBar.AutoSize = false;
            AppToolBar.Dock = DockStyle.None;
            AppToolBar.GripStyle = ToolStripGripStyle.Hidden;
            AppToolBar.Location = new Point(0, 0);
            AppToolBar.Name = "AppToolBar";
            AppToolBar.Padding = new Padding(12, 0, 1, 0);
            AppToolBar.Size = new Size(215, 31);
            AppToolBar.TabIndex = 0;
            AppToolBar.Text = "toolStrip1";
            // 
            // AppMenuBar
            // 
            AppMenuBar.AutoSize = false;
            AppMenuBar.Location = new Point(0, 0);
            AppMenuBar.Name = "AppMenuBar";
            AppMenuBar.Padding = new Padding(8, 2, 0, 2);
            AppMenuBar.Size = new Size(355, 31);
            AppMenuBar.TabIndex = 0;
            AppMenuBar.Text = "menuStrip1";
            // 
            // AppStatusBar
            // 
            AppStatusBar.AutoSize = false;
            AppStatusBar.Items.AddRange(new ToolStripItem[] {
                sbrInfo,
                sbrPortNameLabel,
                sbrPortName,
                sbrDatabaseLabel,
                sbrDatabase,
                sbrDatePanel,
                sbrTimePanel});
            AppStatusBar.Location = new Point(0, 297);
            AppStatusBar.Name = "AppStatusBar";
            AppStatusBar.Padding = new Padding(1, 0, 18, 0);
            AppStatusBar.RenderMode = ToolStripRenderMode.ManagerRenderMode;
            AppStatusBar.ShowItemToolTips = true;
            AppStatusBar.Size = new Size(355, 31);
            AppStatusBar.TabIndex = 2;
            AppStatusBar.Text = "statusStrip1";
            // 
            // sbrInfo
            // 
            sbrInfo.BorderSides = ToolStripStatusLabelBorderSides.Bottom | ToolStripStatusLabelBorderSides.Right;
            sbrInfo.BorderStyle = Border3DStyle.Bump;
            sbrInfo.Name = "sbrInfo";
            sbrInfo.Size = new Size(158, 26);
            sbrInfo.Spring = true;
            sbrInfo.Text = "Ready";
            sbrInfo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // sbrPortNameLabel
            // 
            sbrPortNameLabel.Name = "sbrPortNameLabel";
            sbrPortNameLabel.Size = new Size(36, 26);
            sbrPortNameLabel.Text = "Port";
            // 
            // sbrPortName
            // 
            sbrPortName.AutoSize = false;
            sbrPortName.BorderSides = ToolStripStatusLabelBorderSides.Bottom | ToolStripStatusLabelBorderSides.Right;
            sbrPortName.BorderStyle = Border3DStyle.Bump;
            sbrPortName.Name = "sbrPortName";
            sbrPortName.Size = new Size(70, 26);
            sbrPortName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // sbrDatabaseLabel
            // 
            sbrDatabaseLabel.Name = "sbrDatabaseLabel";
            sbrDatabaseLabel.Size = new Size(72, 26);
            sbrDatabaseLabel.Text = "Database";
            sbrDatabaseLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // sbrDatabase
            // 
            sbrDatabase.AutoToolTip = true;
            sbrDatabase.BorderSides = ToolStripStatusLabelBorderSides.Bottom | ToolStripStatusLabelBorderSides.Right;
            sbrDatabase.BorderStyle = Border3DStyle.Bump;
            sbrDatabase.Name = "sbrDatabase";
            sbrDatabase.Size = new Size(62, 24);
            sbrDatabase.Text = "Default";
            sbrDatabase.TextAlign = ContentAlignment.MiddleLeft;
            sbrDatabase.ToolTipText = "Default";
            // 
            // sbrDatePanel
            // 
            sbrDatePanel.Name = "sbrDatePanel";
            sbrDatePanel.Size = new Size(79, 20);
            sbrDatePanel.Text = "00.00.0000";
            // 
            // sbrTimePanel
            // 
            sbrTimePanel.Name = "sbrTimePanel";
            sbrTimePanel.Size = new Size(63, 20);
            sbrTimePanel.Text = "00:00:00";
            // 
            // DateTimeTimer
            // 
            DateTimeTimer.Interval = 1000;
            // 
            // MainForm
            // 
            AutoScaleDimensions = new SizeF(120F, 120F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackgroundImageLayout = ImageLayout.Center;
            ClientSize = new Size(355, 328);
            Controls.Add(AppStatusBar);
            Controls.Add(HeaderPanel);
            DoubleBuffered = true;
            IsMdiContainer = true;
            KeyPreview = true;
            MainMenuStrip = AppMenuBar;
            Margin = new Padding(4, 4, 4, 4);
            Name = "MainForm";
            HeaderPanel.ResumeLayout(false);
            ((ISupportInitialize)AppLogo).EndInit();
            ToolbarPanel.ResumeLayout(false);
            AppStatusBar.ResumeLayout(false);
            AppStatusBar.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
