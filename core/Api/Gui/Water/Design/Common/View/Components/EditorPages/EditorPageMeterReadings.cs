/*
 * A WinForms editor page that shows meter readings, cut-off values, flow figures and leakage
 * figures as twelve labelled rows in one table. The constructor builds the navigation button and
 * every row editor, each tied to its own table row. PostCreateControls must run afterwards: it
 * creates each row's controls and fills every title from a summary text provider node. The
 * interface properties expose the row editors, and Activate acts through the navigation button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Taldetec.Api.Gui.Common.Design.Common.View.Components.EditorPages;
using Taldetec.Api.Gui.Design.Base.View.Container.EditorPageBase;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Controls.NavigationButtonItems;
using Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary;
using Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary.Interfaces;
using Taldetec.Api.Gui.Water.Design.Common.View.Components.Interfaces;
using Taldetec.Api.Oem;
using Reading = Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary.Interfaces.IDataMeterReadingValuesSummaryProviderNode;

namespace Taldetec.Api.Gui.Water.Design.Common.View.Components.EditorPages
{
    public sealed class EditorPageMeterReadings : EditorPageBase, IWaterEditorPageMeterReadings
    {
        public ILabelEditor CurrentMeterReadingValue => _currentMeterReadingValue;
        public ILabelEditor CurrentMeterReadingReverseValue => _currentMeterReadingReverseValue;
        public ILabelEditor LastCutOffDate => _lastCutOffDate;
        public ILabelEditor LastCutOffValue => _lastCutOffValue;
        public ILabelEditor CutOffDate => _cutOffDate;
        public ILabelEditorHeading FlowGroupTitle => _flowGroupTitle;
        public ILabelEditor FlowMaximum => _flowMaximum;
        public ILabelEditor FlowMaximumDate => _flowMaximumDate;
        public ILabelEditor FlowDurationExceedance => _flowDurationExceedance;
        public ILabelEditorHeading LeakageGroupTitle => _leakageGroupTitle;
        public ILabelEditor LeakageDate => _leakageDate;
        public ILabelEditor LeakageDuration => _leakageDuration;

        private LabelEditor _currentMeterReadingValue;
        private LabelEditor _currentMeterReadingReverseValue;
        private LabelEditor _lastCutOffDate;
        private LabelEditor _lastCutOffValue;
        private LabelEditor _cutOffDate;
        private LabelEditorHeading _flowGroupTitle;
        private LabelEditor _flowMaximum;
        private LabelEditor _flowMaximumDate;
        private LabelEditor _flowDurationExceedance;
        private LabelEditorHeading _leakageGroupTitle;
        private LabelEditor _leakageDate;
        private LabelEditor _leakageDuration;

        /// <summary>
        /// Supplies the localized titles. As a field initializer it is created before the
        /// constructor body runs, so InitInstance can already read its button text.
        /// </summary>
        private readonly ISummaryEditorPageMeterReadingsValuesProviderNode _mlaNode = new SummaryEditorPageMeterReadingsValuesProviderNode();

        public EditorPageMeterReadings(IOemDesign oemDesign_)
            : base(oemDesign_)
        {
            InitInstance();
        }

        private void InitInstance()
        {
            // The help page passed is the range plus the specific number, 50000 + 5 = 50005. Both
            // are expression-bodied properties, so they are usable this early in construction.
            _navigationButton = new NavigationButtonMeterReadings(Design, HelpPageRangeNumber + HelpPageSpecificNumber)
            {
                Editor = this,
                Text = _mlaNode.Button.Text,
            };

            // The table is sized for exactly twelve rows, which must match the number of row
            // editors created below.
            CreateTable(12);
            Controls.Add(Table);

            // Each editor takes the current value and then increments it, so rows 0 to 11 follow
            // the order of the lines below. Moving a line moves that row on screen.
            int rowCount = 0;

            // Both group headings share this single design with an underlined bold font.
            IOemDesign oemTitle = new OemDesign(Design, FontStyle.Underline | FontStyle.Bold);

            _currentMeterReadingValue = new LabelEditor(Design, Table, rowCount++);
            _currentMeterReadingReverseValue = new LabelEditor(Design, Table, rowCount++);
            _lastCutOffDate = new LabelEditor(Design, Table, rowCount++);
            _lastCutOffValue = new LabelEditor(Design, Table, rowCount++);
            _cutOffDate = new LabelEditor(Design, Table, rowCount++);
            _flowGroupTitle = new LabelEditorHeading(oemTitle, Table, rowCount++);
            _flowMaximum = new LabelEditor(Design, Table, rowCount++);
            _flowMaximumDate = new LabelEditor(Design, Table, rowCount++);
            _flowDurationExceedance = new LabelEditor(Design, Table, rowCount++);
            _leakageGroupTitle = new LabelEditorHeading(oemTitle, Table, rowCount++);
            _leakageDate = new LabelEditor(Design, Table, rowCount++);
            _leakageDuration = new LabelEditor(Design, Table, rowCount++);

            // Adding or removing a row without changing CreateTable(12) makes construction throw,
            // for example with the message "Row count 13 != 12".
            if (rowCount != 12)
            {
                string err = $"Row count {rowCount} != {12}";
                throw new AggregateException(err);
            }
        }

        /// <summary>
        /// Relies on InitInstance having created every editor. Layout is suspended so that creating
        /// the controls of all twelve rows does not trigger a layout pass for each one.
        /// </summary>
        public override void PostCreateControls(Object sender_, EventArgs evArgs_)
        {
            base.PostCreateControls(sender_, evArgs_);
            this.SuspendLayout();

            _currentMeterReadingValue.CreateControls(sender_, evArgs_);
            _currentMeterReadingReverseValue.CreateControls(sender_, evArgs_);
            _lastCutOffDate.CreateControls(sender_, evArgs_);
            _lastCutOffValue.CreateControls(sender_, evArgs_);
            _cutOffDate.CreateControls(sender_, evArgs_);

            _flowGroupTitle.CreateControls(sender_, evArgs_);
            // A 10-pixel top margin separates this heading from the rows of the group above it.
            _flowGroupTitle.TitleMargin = new Padding(0, 10, 0, 0);
            _flowMaximum.CreateControls(sender_, evArgs_);
            _flowMaximumDate.CreateControls(sender_, evArgs_);
            _flowDurationExceedance.CreateControls(sender_, evArgs_);

            _leakageGroupTitle.CreateControls(sender_, evArgs_);
            _leakageGroupTitle.TitleMargin = new Padding(0, 10, 0, 0);
            _leakageDate.CreateControls(sender_, evArgs_);
            _leakageDuration.CreateControls(sender_, evArgs_);


            // Four titles are read through the node cast to the Reading alias interface, and the
            // rest straight from the node's own interface. Titles are set only after
            // CreateControls, once each Title exists.
            CurrentMeterReadingValue.Title.Text = ((Reading)_mlaNode).CurrentMeterReadingValue.Text;
            CurrentMeterReadingReverseValue.Title.Text = _mlaNode.CurrentMeterReadingReverseValue.Text;
            LastCutOffDate.Title.Text = ((Reading)_mlaNode).LastCutOffDate.Text;
            LastCutOffValue.Title.Text = ((Reading)_mlaNode).LastCutOffValue.Text;
            CutOffDate.Title.Text = ((Reading)_mlaNode).CutOffDate.Text;
            FlowGroupTitle.Title.Text = _mlaNode.FlowGroupTitle.Text;
            FlowMaximum.Title.Text = _mlaNode.FlowMaximum.Text;
            FlowMaximumDate.Title.Text = _mlaNode.FlowMaximumDate.Text;
            FlowDurationExceedance.Title.Text = _mlaNode.FlowDurationExceedance.Text;
            LeakageGroupTitle.Title.Text = _mlaNode.LeakageGroupTitle.Text;
            LeakageDate.Title.Text = _mlaNode.LeakageDate.Text;
            LeakageDuration.Title.Text = _mlaNode.LeakageDuration.Text;

            // Applies the layout deferred since SuspendLayout in one pass.
            this.ResumeLayout();
        }

        public override void Activate()
        {
            // Activation is routed through a simulated click on the navigation button, whose
            // Editor was set to this page in InitInstance.
            _navigationButton.PerformClick();
        }

        /// <summary>
        /// Base of the help page range, combined with the specific number when the navigation
        /// button is built.
        /// </summary>
        public int HelpPageRangeNumber => 50000;

        public int HelpPageSpecificNumber => 5;
    }
}
