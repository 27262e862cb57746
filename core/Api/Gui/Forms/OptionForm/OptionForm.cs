/*
 * Edits program settings, language and the shared serial port in a three-tab dialog. The
 * constructor only builds the controls. OnLoad reads ProgramSettings and the communication
 * settings of all device plugins through the FrameworkManager singleton, then fills the pages. It
 * keeps _settings, _comSettings and _languageAtLoad for the later save. OK validates the General
 * page, writes the controls back into those same objects, saves them, raises the program-wide
 * update events and closes. Only the OK path writes anything.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using Taldetec.Api.Common.Communication.BusinessObjects;
using Taldetec.Api.Common.Events;
using Taldetec.Api.Gui.Elements.Buttons;
using Taldetec.Api.MultiLang;
using Taldetec.Api.Oem;
using Taldetec.Api.Settings.BusinessObjects;
using Taldetec.Framework;

namespace Taldetec.Api.Gui.Forms.OptionForm
{
    /// <summary>
    /// Tools / Options: the pages General (questions, device mask, language, device users),
    /// Communication (serial port of the IrDA head) and Data (standard folders). OK checks and
    /// saves them and tells the program; a new language restarts the program.
    /// </summary>
    public class OptionForm : Form
    {
        #region fields

        private readonly TabControl _tabs;
        private readonly PageGeneral _pageGeneral;
        private readonly PageCom _pageCom;
        private readonly PageData _pageData;
        private readonly Foot _footer;
        private readonly ButtonOk _btnOk;
        private readonly ButtonCancel _btnCancel;

        /// <summary>
        /// Read in LoadSettings and changed in place by SaveSettings, so OK relies on the form
        /// having loaded first.
        /// </summary>
        private ProgramSettings _settings;
        private IList<DeviceCommunicationSetting> _comSettings;
        /// <summary>
        /// Native name of the language current at load, or empty. SaveSettings compares the chosen
        /// item against it.
        /// </summary>
        private string _languageAtLoad;

        #endregion

        #region properties

        /// <summary>
        /// True after OK when another language was chosen; the program restarts then.
        /// </summary>
        public bool IsLanguageChanged { get; private set; }

        #endregion

        #region methods

        public OptionForm()
        {
            SuspendLayout();

            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(500, 430);
            Text = MultiLangBase<ml>.ml_string(18103, "Options");
            Icon = OemSettings.AppIcon;
            OemSettings.SetTextStandard(this);

            _pageGeneral = new PageGeneral();
            _pageCom = new PageCom();
            _pageData = new PageData();

            _tabs = new TabControl();
            _tabs.Dock = DockStyle.Fill;
            _tabs.TabPages.Add(CreatePage(_pageGeneral, MultiLangBase<ml>.ml_string(44, "General")));
            _tabs.TabPages.Add(CreatePage(_pageCom, MultiLangBase<ml>.ml_string(84, "Communication")));
            _tabs.TabPages.Add(CreatePage(_pageData, MultiLangBase<ml>.ml_string(1039, "Data")));

            _btnOk = new ButtonOk();
            // DialogResult None stops a click from closing the form by itself. OnOkClick sets OK
            // only after validation passes.
            _btnOk.DialogResult = DialogResult.None;
            _btnOk.Dock = DockStyle.Right;
            _btnOk.Click += OnOkClick;
            _btnCancel = new ButtonCancel();
            _btnCancel.Dock = DockStyle.Right;
            _footer = new Foot();
            _footer.Controls.Add(_btnOk);
            _footer.Controls.Add(_btnCancel);
            OemSettings.SetTextFooter(_footer);
            OemSettings.SetTextFooter(_btnOk);
            OemSettings.SetTextFooter(_btnCancel);

            Controls.Add(_tabs);
            Controls.Add(_footer);

            AcceptButton = _btnOk;
            CancelButton = _btnCancel;

            // Each browse button writes the chosen folder straight into its text box. Nothing is
            // stored until OK.
            _pageData.btnSelectDefExportPath.Click += (sender_, evArgs_) => SelectFolder(_pageData.txtDefPathExport);
            _pageData.btnSelectDefDataPath.Click += (sender_, evArgs_) => SelectFolder(_pageData.txtDefPathDeviceData);

            ResumeLayout(false);
        }

        /// <summary>
        /// Wraps a page control in a scrolling tab page. The page is placed at 6,6 to match the 6
        /// px padding.
        /// </summary>
        private static TabPage CreatePage(Control page_, string text_)
        {
            var tabPage = new TabPage(text_);
            tabPage.Padding = new Padding(6);
            tabPage.AutoScroll = true;
            page_.Location = new Point(6, 6);
            tabPage.Controls.Add(page_);
            return tabPage;
        }

        protected override void OnLoad(EventArgs evArgs_)
        {
            base.OnLoad(evArgs_);
            LoadSettings();
        }

        private void LoadSettings()
        {
            FrameworkManager frameworkManager = Singleton<FrameworkManager>.Inst;
            // If no stored settings are found, a default ProgramSettings is used, so later code
            // never sees null here.
            _settings = frameworkManager.ReadProgramSettings() ?? new ProgramSettings();

            // General
            _pageGeneral.chkAskBeforeCloseApp.Checked = _settings.OptAskBeforeCloseApp;
            _pageGeneral.chkAskBeforeCloseDevice.Checked = _settings.OptAskBeforeCloseDevice;
            _pageGeneral.chkOptForm.Checked = _settings.OptFormMode;

            // The language list is rebuilt on every load. If GetNeutralNativeNames returns null,
            // the combo stays empty.
            _pageGeneral.cboCurrentLanguage.Items.Clear();
            IList<string> languages = frameworkManager.GetNeutralNativeNames();
            if (languages != null)
            {
                foreach (string language in languages)
                    _pageGeneral.cboCurrentLanguage.Items.Add(language);
            }
            // When the stored ISO name has no native name, empty is used, which matches none of
            // the listed languages. SaveSettings then treats any non-empty selection as a change.
            _languageAtLoad = frameworkManager.GetNeutralNativeName(_settings.OptCurrentLanguage) ?? string.Empty;
            _pageGeneral.cboCurrentLanguage.SelectedItem = _languageAtLoad;

            _pageGeneral.InitControl();
            // The user/password part is filled from the same _settings object that
            // SaveUserPwdSettings writes into later.
            _pageGeneral.LoadUserPwdSettings(_settings);

            // Communication: all device plugins share the port of the IrDA head.
            _comSettings = frameworkManager.GetAllCommunicationSettings();
            // Loading fills the setting objects from storage. The first plugin with a non-empty
            // port decides what is shown: plugins with "", "COM3" and "COM5" show COM3.
            frameworkManager.LoadAllCommunicationSettings(_comSettings);
            string currentPort = string.Empty;
            foreach (DeviceCommunicationSetting setting in _comSettings)
            {
                if (!string.IsNullOrEmpty(setting.PortName))
                {
                    currentPort = setting.PortName;
                    break;
                }
            }
            FillComPorts(currentPort);

            // Data
            _pageData.txtDefPathExport.Text = _settings.OptDefPathExport;
            _pageData.txtDefPathDeviceData.Text = _settings.OptDefPathDeviceData;
        }

        /// <summary>
        /// Lists the ports the system has, in natural order; a configured port the system lacks
        /// is listed as not present.
        /// </summary>
        private void FillComPorts(string currentPort_)
        {
            // Blank names and duplicates reported by the system are dropped. The check compares
            // each ComPortInfo against the name string with its own Equals.
            var ports = new List<ComPortInfo>();
            foreach (string portName in SerialPort.GetPortNames())
            {
                if (!string.IsNullOrWhiteSpace(portName) && !ports.Exists(port_ => port_.Equals(portName)))
                    ports.Add(new ComPortInfo(portName, string.Empty));
            }

            ComPortInfo current = null;
            // A configured port the system does not report is still added, through the
            // one-argument ComPortInfo constructor, so the saved choice stays in the list and
            // selected.
            if (!string.IsNullOrWhiteSpace(currentPort_))
            {
                current = ports.Find(port_ => port_.Equals(currentPort_));
                if (current == null)
                {
                    current = new ComPortInfo(currentPort_);
                    ports.Add(current);
                }
            }
            // Sorting uses ComPortInfo's own ordering and runs after the missing port is added, so
            // that port lands in place too.
            ports.Sort();

            _pageCom.cboIrdaComPort.Items.Clear();
            foreach (ComPortInfo port in ports)
                _pageCom.cboIrdaComPort.Items.Add(port);

            // With no configured port, the first listed port is preselected. With no ports at all,
            // nothing is selected, and SaveSettings then leaves the communication settings
            // untouched.
            if (current != null)
                _pageCom.cboIrdaComPort.SelectedItem = current;
            else if (_pageCom.cboIrdaComPort.Items.Count > 0)
                _pageCom.cboIrdaComPort.SelectedIndex = 0;
        }

        private void SelectFolder(TextBox pathBox_)
        {
            // The dialog opens at the text box's current path. Anything other than OK leaves the
            // box unchanged.
            using (var dialog = new FolderBrowserDialog())
            {
                dialog.SelectedPath = pathBox_.Text;
                dialog.ShowNewFolderButton = true;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    pathBox_.Text = dialog.SelectedPath;
            }
        }

        private void OnOkClick(object sender_, EventArgs evArgs_)
        {
            // A failed check switches to the General tab (index 0) and keeps the form open with
            // nothing saved.
            if (!_pageGeneral.ValidateData())
            {
                _tabs.SelectedIndex = 0;
                return;
            }

            // SaveSettings sets IsLanguageChanged, so it has to run before the restart check
            // below.
            SaveSettings();

            DialogResult = DialogResult.OK;
            Close();

            if (IsLanguageChanged)
                RestartApplication();
        }

        private void SaveSettings()
        {
            FrameworkManager frameworkManager = Singleton<FrameworkManager>.Inst;

            // General
            _settings.OptAskBeforeCloseApp = _pageGeneral.chkAskBeforeCloseApp.Checked;
            _settings.OptAskBeforeCloseDevice = _pageGeneral.chkAskBeforeCloseDevice.Checked;
            _settings.OptFormMode = _pageGeneral.chkOptForm.Checked;
            _pageGeneral.SaveUserPwdSettings(_settings);

            string language = _pageGeneral.cboCurrentLanguage.SelectedItem as string;
            // A change counts only for a non-empty selection that differs from the value at load.
            // For example, loading "English" and choosing "Deutsch" stores the ISO name of
            // "Deutsch". An empty selection leaves the stored language as it was.
            IsLanguageChanged = !string.IsNullOrEmpty(language) && language != _languageAtLoad;
            if (IsLanguageChanged)
                _settings.OptCurrentLanguage = frameworkManager.GetIsoName(language);

            // Data
            _settings.OptDefPathExport = _pageData.txtDefPathExport.Text;
            _settings.OptDefPathDeviceData = _pageData.txtDefPathDeviceData.Text;

            // Program settings are saved and announced before the port is handled, so they are
            // written even when no port is selected.
            frameworkManager.SaveProgramSettings(_settings);
            EventManager.InvokeUpdateProgramSettings(this, new ProgramSettingsEventArgs(_settings));

            // Communication
            var port = _pageCom.cboIrdaComPort.SelectedItem as ComPortInfo;
            if (port != null && _comSettings != null)
            {
                // Every plugin's setting is overwritten with the same chosen name. Picking COM4
                // replaces all stored port names with COM4.
                foreach (DeviceCommunicationSetting setting in _comSettings)
                    setting.PortName = port.Name;

                frameworkManager.SaveAllCommunicationSettings(_comSettings);
                EventManager.InvokeUpdateCommunicationSettings(this, new CommunicationSettingsEventArgs(_comSettings));
            }
        }

        /// <summary>
        /// The program starts again in the new language: the flag tells the new start to skip the
        /// splash and the single-instance check, and the open windows close without asking.
        /// </summary>
        private static void RestartApplication()
        {
            // The flag is saved before Application.Restart so the new process can read it when it
            // starts.
            Properties.Settings.Default.IsApplicationRestart = true;
            Properties.Settings.Default.Save();

            // Listeners are told before the restart. Application.Restart then closes the open
            // forms and starts a new instance.
            EventManager.OnApplicationRestarting();
            Application.Restart();
        }

        #endregion
    }
}
