/*
 * Builds the meter-readings editor page. The constructor creates a navigation button and seven
 * label editors placed in a table. PostCreateControls later creates each editor's controls and
 * fills its title from the localization node. Rows are filled from the bottom up, so the current
 * meter reading lands on row 1 and leakage duration on row 7. A bold underlined heading separates
 * the cut-off rows from the leakage rows.
 */
using System.Drawing;
using Taldetec.Api.Gui.Design.Base.View.Container.EditorPageBase;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Controls.NavigationButtonItems;
using Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary.Interfaces;
using Taldetec.Api.Gui.module.Design.Common.View.Components.Interfaces;
using Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Module.Design.Common.View.Components.EditorPages
{
    public sealed class EditorPageMeterReadings : EditorPageBase, IModuleEditorPageMeterReadings
    {
        private LabelEditor _currentMeterReadingValue;
        public ILabelEditor CurrentMeterReadingValue { get { return _currentMeterReadingValue; } }
        private LabelEditor _lastCutOffDate;
        public ILabelEditor LastCutOffDate { get { return _lastCutOffDate; } }
        private LabelEditor _lastCutOffValue;
        public ILabelEditor LastCutOffValue { get { return _lastCutOffValue; } }
        private LabelEditor _cutOffDate;
        public ILabelEditor CutOffDate { get { return _cutOffDate; } }

        private LabelEditorHeading _leakageGroupTitle;
        public ILabelEditorHeading LeakageGroupTitle { get { return _leakageGroupTitle; } }

        private LabelEditor _leakageDate;
        public ILabelEditor LeakageDate { get { return _leakageDate; } }
        private LabelEditor _leakageDuration;
        public ILabelEditor LeakageDuration { get { return _leakageDuration; } }

        /// <summary>
        /// Source of every title text on this page, including the navigation button's text; it is
        /// read both in InitInstance and in PostCreateControls.
        /// </summary>
        private readonly ISummaryEditorPageMeterReadingsValuesProviderNode _mlaNode = new SummaryEditorPageMeterReadingsValuesProviderNode();

        public EditorPageMeterReadings(IOemDesign oemDesign_)
            : base(oemDesign_)
        {
            InitInstance();
        }

        private void InitInstance()
        {
            // The help id passed here is HelpPageRangeNumber plus HelpPageSpecificNumber, which is
            // 40000 + 5 = 40005.
            _navigationButton = new NavigationButtonMeterReadings(Design, HelpPageRangeNumber + HelpPageSpecificNumber)
            {
                Editor = this,
                Text = _mlaNode.Button.Text
            };

            // rowCount both sizes the table and serves as a descending row index. Each
            // post-decrement passes the current value and then lowers it, so the seven editors
            // take rows 7 down to 1 and rowCount ends at 0. Adding a row means raising this
            // starting value as well.
            int rowCount = 7;
            CreateTable(rowCount);
            Controls.Add(Table);

            const FontStyle fontStyle = FontStyle.Bold | FontStyle.Underline;
            // A design derived with bold and underline, used only for the leakage heading so that
            // it stands out from the plain rows.
            IOemDesign oemDesignGroupTitle = new OemDesign(Design, fontStyle);
            // Leakage
            _leakageDuration = new LabelEditor(Design, Table, rowCount--);
            _leakageDate = new LabelEditor(Design, Table, rowCount--);
            _leakageGroupTitle = new LabelEditorHeading(oemDesignGroupTitle, Table, rowCount--);

            _cutOffDate = new LabelEditor(Design, Table, rowCount--);
            _lastCutOffValue = new LabelEditor(Design, Table, rowCount--);
            _lastCutOffDate = new LabelEditor(Design, Table, rowCount--);
            _currentMeterReadingValue = new LabelEditor(Design, Table, rowCount--);

        }

        public override void PostCreateControls(object sender_, System.EventArgs evArgs_)
        {
            // Base handling runs before the editors create their own controls.
            base.PostCreateControls(sender_, evArgs_);

            // Layout is suspended so that the control creation and title changes below are laid
            // out once, at ResumeLayout, rather than after each change.
            SuspendLayout();

            _currentMeterReadingValue.CreateControls(sender_, evArgs_);
            _lastCutOffDate.CreateControls(sender_, evArgs_);
            _lastCutOffValue.CreateControls(sender_, evArgs_);
            _cutOffDate.CreateControls(sender_, evArgs_);

            _leakageGroupTitle.CreateControls(sender_, evArgs_);
            // A top padding of 10 puts space above the leakage heading, setting its group apart
            // from the cut-off rows.
            _leakageGroupTitle.TitleMargin = new System.Windows.Forms.Padding(0, 10, 0, 0);
            _leakageDate.CreateControls(sender_, evArgs_);
            _leakageDuration.CreateControls(sender_, evArgs_);

            // Titles are assigned only after every editor's CreateControls has run. The text comes
            // from the localization node and is written through the interface properties that wrap
            // the same fields.
            CurrentMeterReadingValue.Title.Text = _mlaNode.CurrentMeterReadingValue.Text;
            LastCutOffDate.Title.Text = _mlaNode.LastCutOffDate.Text;
            LastCutOffValue.Title.Text = _mlaNode.LastCutOffValue.Text;
            CutOffDate.Title.Text = _mlaNode.CutOffDate.Text;

            LeakageGroupTitle.Title.Text = _mlaNode.LeakageGroupTitle.Text;
            LeakageDate.Title.Text = _mlaNode.LeakageDate.Text;
            LeakageDuration.Title.Text = _mlaNode.LeakageDuration.Text;

            ResumeLayout();
        }

        public override void Activate()
        {
            // Selecting the page is handed to the navigation button's click, so activation takes
            // the same path as a user clicking it.
            _navigationButton.PerformClick();
        }

        public int HelpPageRangeNumber { get { return 40000; } }
        public int HelpPageSpecificNumber { get { return 5; } }
    }
}
