/*
 * Builds the general summary editor page for a module. The constructor creates the navigation
 * button and sixteen label editors in fixed table rows. PreCreateControls later creates their
 * controls, hides the channel-related rows and fills every title from the localization node. Each
 * editor is exposed through a getter-only, interface-typed property. Row placement is checked
 * against the declared row count during construction, so a mismatch throws at once. Activate
 * clicks the navigation button to select the page.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Taldetec.Api.Gui.Design.Base.View.Container.EditorPageBase;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Controls.NavigationButtonItems;
using Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary.Interfaces;
using Taldetec.Api.Gui.Module.Design.Common.View.Components.Interfaces;
using Taldetec.Api.Gui.Module.Design.Localization.Provider.DeviceData.Summary;
using Taldetec.Api.Gui.Module.Design.Localization.Provider.DeviceData.Summary.Interfaces;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Module.Design.Common.View.Components.EditorPages
{
    public sealed class ModuleEditorPageGeneral : EditorPageBase, IModuleEditorPageGeneral
    {
        #region Start Taldetec.Gui Api 2.8

        private LabelEditor _serialNumber;
        public ILabelEditor SerialNumber
        {
            get { return _serialNumber; }
        }

        private LabelEditor _installationLocation;
        public ILabelEditor InstallationLocation
        {
            get { return _installationLocation; }
        }

        private LabelEditor _softwareVersion;
        public ILabelEditor SoftwareVersion
        {
            get { return _softwareVersion; }
        }

        private LabelEditor _medium;
        public ILabelEditor Medium
        {
            get { return _medium; }
        }

        private LabelEditor _installationDate;
        public ILabelEditor InstallationDate
        {
            get { return _installationDate; }
        }

        private LabelEditor _batteryRestTime;
        public ILabelEditor BatteryRestTime
        {
            get { return _batteryRestTime; }
        }

        private LabelEditor _deviceDate;
        public ILabelEditor DeviceDate
        {
            get { return _deviceDate; }
        }

        private LabelEditor _errorDate;
        public ILabelEditor ErrorDate
        {
            get { return _errorDate; }
        }

        private LabelEditor _errorCode;
        public ILabelEditor ErrorCode
        {
            get { return _errorCode; }
        }

        private LabelEditor _chanSerialNumber;
        public ILabelEditor ChanSerialNumber
        {
            get { return _chanSerialNumber; }
        }

        private LabelEditorHeading _deviceTitle;
        public ILabelEditorHeading DeviceTitle
        {
            get { return _deviceTitle; }
        }

        private LabelEditor _chanLocation;
        public ILabelEditor ChanLocation
        {
            get { return _chanLocation; }
        }

        private LabelEditor _errorDateCh;
        public ILabelEditor ErrorDateCh
        {
            get { return _errorDateCh; }
        }

        private LabelEditor _errorCodeCh;
        public ILabelEditor ErrorCodeCh
        {
            get { return _errorCodeCh; }
        }
        #endregion End Taldetec.Gui Api 2.8
        #region Start Taldetec.Gui Api 2.9
        private LabelEditor _articleNumber;
        public ILabelEditor ArticleNumber
        {
            get { return _articleNumber; }
        }
        private LabelEditor _leakage;
        public ILabelEditor Leakage
        {
            get { return _leakage; }
        }
        #endregion End Taldetec.Gui Api 2.9

        /// <summary>
        /// These two values combine into the help id 40000 + 3 = 40003 that is passed to the
        /// navigation button.
        /// </summary>
        public int HelpPageRangeNumber { get { return 40000; } }
        public int HelpPageSpecificNumber { get { return 3; } }

        /// <summary>
        /// Supplies the button text and every row title; the channel error rows reuse its ErrorDate
        /// and ErrorCode texts.
        /// </summary>
        private readonly IModuleSummaryEditorPageGeneralProviderNode _mlaNode = new ModuleSummaryEditorPageGeneralProviderNode();

        public ModuleEditorPageGeneral(IOemDesign oemDesign_)
            : base(oemDesign_)
        {
            InitInstance();
        }

        private void InitInstance()
        {
            // Summary
            _navigationButton = new NavigationButtonGeneral(Design, HelpPageRangeNumber + HelpPageSpecificNumber)
            {
                Editor = this, 
                Text = _mlaNode.Button.Text
            };

            // This overload only places the editors in the table. The two-argument
            // CreateEditors(sender_, evArgs_) is a separate, later step that creates their
            // controls during PreCreateControls.
            CreateEditors();
        }

        private void CreateEditors()
        {
            // Must equal the number of editors placed below; the check at the end of this method
            // enforces it.
            const int rowCount = 16;
            CreateTable(rowCount);
            Controls.Add(Table);
            
            const FontStyle fontStyle = FontStyle.Bold | FontStyle.Underline;
            // A bold underlined design used only for the device heading row.
            IOemDesign oemDesignStatusHeading1 = new OemDesign(Design, fontStyle);

            // Module specific Start
            int rowIndex = 0;

            // rowIndex += 1 increments before the value is passed, so rows start at 1 and the
            // sixteenth editor gets row 16, leaving rowIndex equal to rowCount. Row 0 is never
            // assigned here.
            _serialNumber = new LabelEditor(Design, Table, rowIndex += 1);
            _installationLocation = new LabelEditor(Design, Table, rowIndex += 1);
            _softwareVersion = new LabelEditor(Design, Table, rowIndex += 1);
            _installationDate = new LabelEditor(Design, Table, rowIndex += 1);
            _batteryRestTime = new LabelEditor(Design, Table, rowIndex += 1);

            _articleNumber = new LabelEditor(Design, Table, rowIndex += 1);
            _leakage = new LabelEditor(Design, Table, rowIndex += 1);
            _deviceDate = new LabelEditor(Design, Table, rowIndex += 1);

            _errorDate = new LabelEditor(Design, Table, rowIndex += 1);
            _errorCode = new LabelEditor(Design, Table, rowIndex += 1);

            // The heading sits at row 11, ahead of the five channel rows 12 to 16, all of which
            // are hidden later in PreCreateControls.
            _deviceTitle = new LabelEditorHeading(oemDesignStatusHeading1, Table, rowIndex += 1);

            _chanSerialNumber = new LabelEditor(Design, Table, rowIndex += 1);

            _medium = new LabelEditor(Design, Table, rowIndex += 1);
            _chanLocation = new LabelEditor(Design, Table, rowIndex += 1);

            _errorDateCh = new LabelEditor(Design, Table, rowIndex += 1);
            _errorCodeCh = new LabelEditor(Design, Table, rowIndex += 1);

            // Throws during construction if an editor was added or removed without updating
            // rowCount. For example, one extra editor ends rowIndex at 17, and the message reads
            // Row count 17 != 16.
            if (rowIndex != rowCount) throw new AggregateException(string.Format("Row count {0} != {1}", rowIndex, rowCount));
            // Module specific End
        }

        public override void PreCreateControls(object sender_, EventArgs evArgs_)
        {
            // Base handling runs first; editor controls are then created and titled inside one
            // suspended-layout block.
            base.PreCreateControls(sender_, evArgs_);

            // Suspended so that the control creation and title changes below trigger a single
            // layout at ResumeLayout.
            SuspendLayout();

            CreateEditors(sender_, evArgs_);

            // Runs after CreateEditors(sender_, evArgs_), so every editor has created its controls
            // before its title is assigned or hidden.
            SetTitleText();
          

            ResumeLayout();
        }

        private void CreateEditors(object sender_, EventArgs evArgs_)
        {
            // Module specific Start

            _serialNumber.CreateControls(sender_, evArgs_); 
            _installationLocation.CreateControls(sender_, evArgs_);
            _softwareVersion.CreateControls(sender_, evArgs_);
            _installationDate.CreateControls(sender_, evArgs_);
            _batteryRestTime.CreateControls(sender_, evArgs_);

            _articleNumber.CreateControls(sender_, evArgs_);
            _leakage.CreateControls(sender_, evArgs_);
            _deviceDate.CreateControls(sender_, evArgs_);

            _errorDate.CreateControls(sender_, evArgs_);
            _errorCode.CreateControls(sender_, evArgs_);

            _deviceTitle.CreateControls(sender_, evArgs_);
            // A top padding of 10 adds space above the device heading.
            _deviceTitle.TitleMargin = new Padding(0, 10, 0, 0);
            _chanSerialNumber.CreateControls(sender_, evArgs_);
            // Each channel editor is set invisible right after it creates its controls. These five
            // rows keep their table positions but are not shown.
            _chanSerialNumber.Visible = false;

            _medium.CreateControls(sender_, evArgs_);
            _medium.Visible = false;
            _chanLocation.CreateControls(sender_, evArgs_);
            _chanLocation.Visible = false;

            _errorDateCh.CreateControls(sender_, evArgs_);
            _errorDateCh.Visible = false;
            _errorCodeCh.CreateControls(sender_, evArgs_);
            _errorCodeCh.Visible = false;
            // Module specific End
        }

        private void SetTitleText()
        {
            // Module specific Start
            SerialNumber.Title.Text = _mlaNode.SerialNumber.Text;
            InstallationLocation.Title.Text = _mlaNode.InstallationLocation.Text;
            SoftwareVersion.Title.Text = _mlaNode.SoftwareVersion.Text;
            InstallationDate.Title.Text = _mlaNode.InstallationDate.Text;
            BatteryRestTime.Title.Text = _mlaNode.BatteryRestTime.Text;

            ArticleNumber.Title.Text = _mlaNode.ArticleNumber.Text;
            Leakage.Title.Text = _mlaNode.Leakage.Text;
            DeviceDate.Title.Text = _mlaNode.DeviceDate.Text;

            ErrorDate.Title.Text = _mlaNode.ErrorDate.Text;
            ErrorCode.Title.Text = _mlaNode.ErrorCode.Text;

            DeviceTitle.Title.Text = _mlaNode.DeviceTitle.Text;
            // Channel rows take their titles from the Channel-prefixed node entries, except the
            // channel error rows, which reuse the device-level ErrorDate and ErrorCode texts.
            ChanSerialNumber.Title.Text = _mlaNode.ChannelSerialNumber.Text;
            Medium.Title.Text = _mlaNode.Medium.Text;
            ChanLocation.Title.Text = _mlaNode.ChannelLocation.Text;
            ErrorDateCh.Title.Text = _mlaNode.ErrorDate.Text;
            ErrorCodeCh.Title.Text = _mlaNode.ErrorCode.Text;

            // The titles of the heading and of the channel rows are hidden as well. For the
            // heading only its Title is hidden, since _deviceTitle itself is not set invisible in
            // CreateEditors(sender_, evArgs_).
            DeviceTitle.Title.Visible = false;
            ChanSerialNumber.Title.Visible = false;
            Medium.Title.Visible = false;
            ChanLocation.Title.Visible = false;
            ErrorDateCh.Title.Visible = false;
            ErrorCodeCh.Title.Visible = false;
            // Module specific End
        }

        public override void Activate()
        {
            // Activation is handed to the navigation button's click, the same path a user click
            // takes.
            _navigationButton.PerformClick();
        }
    }
}
