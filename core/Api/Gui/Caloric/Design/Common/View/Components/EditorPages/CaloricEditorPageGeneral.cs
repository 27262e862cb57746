/*
 * Builds the general page of a heat cost allocator editor as a ten-row table of label editors. The
 * constructor creates a navigation button and the editors, each fixed to its table row.
 * PostCreateControls must run later: it builds each editor's controls and then fills in the titles
 * from the localization node. Activate routes through the navigation button, so the button and
 * this page stay linked.
 */
using System;

using Taldetec.Api.Gui.Caloric.Design.Common.View.Components.EditorPages.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Container.EditorPageBase;
using Taldetec.Api.Gui.Design.Base.View.Container.EditorPageBase.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Controls.NavigationButtonItems;
using Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary;
using Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary.Interfaces;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Caloric.Design.Common.View.Components.EditorPages
{
    /// <summary>
    /// General page of the heat cost allocator: the common general rows with the device type
    /// after the installation location.
    /// </summary>
    public sealed class CaloricEditorPageGeneral : EditorPageBase, ICaloricEditorPageGeneral
    {
        #region fields

        private LabelEditor _serialNumber;
        private LabelEditor _installationLocation;
        private LabelEditor _deviceType;
        private LabelEditor _softwareVersion;
        private LabelEditor _medium;
        private LabelEditor _installationDate;
        private LabelEditor _batteryRestTime;
        private LabelEditor _deviceDate;
        private LabelEditor _errorDate;
        private LabelEditor _errorCode;

        /// <summary>
        /// Localization node that supplies the button text and every row title; a field
        /// initializer, so it is set before the constructor body reads Button.Text.
        /// </summary>
        private readonly ISummaryEditorPageGeneralProviderNode _mlaNode = new SummaryEditorPageGeneralProviderNode();

        #endregion

        #region properties

        public ILabelEditor SerialNumber { get { return _serialNumber; } }
        public ILabelEditor InstallationLocation { get { return _installationLocation; } }
        public ILabelEditor DeviceType { get { return _deviceType; } }
        public ILabelEditor SoftwareVersion { get { return _softwareVersion; } }
        public ILabelEditor Medium { get { return _medium; } }
        public ILabelEditor InstallationDate { get { return _installationDate; } }
        public ILabelEditor BatteryRestTime { get { return _batteryRestTime; } }
        public ILabelEditor DeviceDate { get { return _deviceDate; } }
        public ILabelEditor ErrorDate { get { return _errorDate; } }
        public ILabelEditor ErrorCode { get { return _errorCode; } }

        public int HelpPageRangeNumber { get { return (int)EHelpPageRange.Caloric; } }
        /// <summary>
        /// The navigation button's help identifier is the sum of this and HelpPageRangeNumber.
        /// </summary>
        public int HelpPageSpecificNumber { get { return (int)EHelpPageSpecific.General; } }

        #endregion

        #region methods

        public CaloricEditorPageGeneral(IOemDesign oemDesign_)
            : base(oemDesign_)
        {
            // The button points back to this page through Editor, so clicking it reaches this
            // editor.
            _navigationButton = new NavigationButtonGeneral(Design, HelpPageRangeNumber + HelpPageSpecificNumber)
            {
                Editor = this,
                Text = _mlaNode.Button.Text
            };

            // Must equal the number of editors below. Post-increment gives rows 0 through 8, and
            // the last editor uses row 9 without incrementing, so ten rows fill the table exactly.
            const int rowCount = 10;
            CreateTable(rowCount);
            Controls.Add(Table);

            int row = 0;
            _serialNumber = new LabelEditor(Design, Table, row++);
            _installationLocation = new LabelEditor(Design, Table, row++);
            _deviceType = new LabelEditor(Design, Table, row++);
            _softwareVersion = new LabelEditor(Design, Table, row++);
            _medium = new LabelEditor(Design, Table, row++);
            _installationDate = new LabelEditor(Design, Table, row++);
            _batteryRestTime = new LabelEditor(Design, Table, row++);
            _deviceDate = new LabelEditor(Design, Table, row++);
            _errorDate = new LabelEditor(Design, Table, row++);
            _errorCode = new LabelEditor(Design, Table, row);
        }

        /// <summary>
        /// Runs the base first, then creates every editor's controls, and only then assigns titles,
        /// so each Title is read after its editor's CreateControls.
        /// </summary>
        public override void PostCreateControls(object sender_, EventArgs evArgs_)
        {
            base.PostCreateControls(sender_, evArgs_);

            // Defers layout until ResumeLayout, so the ten rows are laid out once instead of after
            // each change.
            SuspendLayout();

            _serialNumber.CreateControls(sender_, evArgs_);
            _installationLocation.CreateControls(sender_, evArgs_);
            _deviceType.CreateControls(sender_, evArgs_);
            _softwareVersion.CreateControls(sender_, evArgs_);
            _medium.CreateControls(sender_, evArgs_);
            _installationDate.CreateControls(sender_, evArgs_);
            _batteryRestTime.CreateControls(sender_, evArgs_);
            _deviceDate.CreateControls(sender_, evArgs_);
            _errorDate.CreateControls(sender_, evArgs_);
            _errorCode.CreateControls(sender_, evArgs_);

            // Titles are set through the interface properties, which return the same editor fields
            // created above.
            SerialNumber.Title.Text = _mlaNode.SerialNumber.Text;
            InstallationLocation.Title.Text = _mlaNode.InstallationLocation.Text;
            DeviceType.Title.Text = _mlaNode.DeviceType.Text;
            SoftwareVersion.Title.Text = _mlaNode.SoftwareVersion.Text;
            Medium.Title.Text = _mlaNode.Medium.Text;
            InstallationDate.Title.Text = _mlaNode.InstallationDate.Text;
            BatteryRestTime.Title.Text = _mlaNode.BatteryRestTime.Text;
            DeviceDate.Title.Text = _mlaNode.DeviceDate.Text;
            ErrorDate.Title.Text = _mlaNode.ErrorDate.Text;
            ErrorCode.Title.Text = _mlaNode.ErrorCode.Text;

            ResumeLayout();
        }

        public override void Activate()
        {
            // Activating the page simulates a click on its navigation button, so whatever that
            // click does also runs here.
            _navigationButton.PerformClick();
        }

        #endregion
    }
}
