/*
 * Builds the meter-readings editor page as a fifteen-row table of label editors: five reading and
 * cut-off rows, then a heading and four rows for the last season's maximum temperature, then a
 * heading and four rows for the minimum. The constructor creates the navigation button, the table
 * and every editor at its fixed row. PostCreateControls must run after that: it creates each
 * editor's controls, then sets the heading margins and the localized titles from _mlaNode. The
 * editors are exposed through the page interface so that a data manager can bind device values to
 * them, and Activate shows the page by clicking its navigation button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Taldetec.Api.Gui.Caloric.Design.Common.View.Components.EditorPages.Interfaces;
using Taldetec.Api.Gui.Caloric.Design.Localization.Provider.DeviceData.Summary;
using Taldetec.Api.Gui.Caloric.Design.Localization.Provider.DeviceData.Summary.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Container.EditorPageBase;
using Taldetec.Api.Gui.Design.Base.View.Container.EditorPageBase.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Controls.NavigationButtonItems;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Caloric.Design.Common.View.Components.EditorPages
{
    /// <summary>
    /// Meter readings page of the heat cost allocator: the readings and cut-off values, then one
    /// group each for the maximum and the minimum temperature of the last season.
    /// </summary>
    public sealed class EditorPageMeterReadings : EditorPageBase, ICaloricEditorPageMeterReadings
    {
        #region fields

        /// <summary>
        /// Editors in table-row order, row 0 to row 14. The constructor gives each its row and
        /// PostCreateControls runs CreateControls on each, so a new editor needs a step in both
        /// places and a higher rowCount.
        /// </summary>
        private LabelEditor _currentMeterReadingValue;
        private LabelEditor _lastCutOffDate;
        private LabelEditor _lastCutOffValue;
        private LabelEditor _previousCutOffDate;
        private LabelEditor _cutOffDate;
        private LabelEditorHeading _maxTempTitle;
        private LabelEditor _lastSaisonMaxTemp;
        private LabelEditor _lastSaisonMaxTempDate;
        private LabelEditor _maxTempUpperLimit;
        private LabelEditor _lastSaisonMaxTempCounter;
        private LabelEditorHeading _minTempTitle;
        private LabelEditor _lastSaisonMinTemp;
        private LabelEditor _lastSaisonMinTempDate;
        private LabelEditor _minTempLowerLimit;
        private LabelEditor _lastSaisonMinTempCounter;

        /// <summary>
        /// Source of every localized text on the page: the navigation button's text and each row
        /// title. It is created with the page and never replaced.
        /// </summary>
        private readonly ICaloricSummaryEditorPageMeterReadingValuesProviderNode _mlaNode = new CaloricSummaryEditorPageMeterReadingValuesProviderNode();

        #endregion

        #region properties

        /// <summary>
        /// Read-only views of the editors through their interfaces, null until the constructor has
        /// created the fields. A data manager binds device values through them; the caloric one,
        /// for example, binds PreviousCutOffDate to the previous-year cut-off date.
        /// </summary>
        public ILabelEditor CurrentMeterReadingValue { get { return _currentMeterReadingValue; } }
        public ILabelEditor LastCutOffDate { get { return _lastCutOffDate; } }
        public ILabelEditor LastCutOffValue { get { return _lastCutOffValue; } }
        public ILabelEditor PreviousCutOffDate { get { return _previousCutOffDate; } }
        public ILabelEditor CutOffDate { get { return _cutOffDate; } }
        public ILabelEditorHeading MaxTempTitle { get { return _maxTempTitle; } }
        public ILabelEditor LastSaisonMaxTemp { get { return _lastSaisonMaxTemp; } }
        public ILabelEditor LastSaisonMaxTempDate { get { return _lastSaisonMaxTempDate; } }
        public ILabelEditor MaxTempUpperLimit { get { return _maxTempUpperLimit; } }
        public ILabelEditor LastSaisonMaxTempCounter { get { return _lastSaisonMaxTempCounter; } }
        public ILabelEditorHeading MinTempTitle { get { return _minTempTitle; } }
        public ILabelEditor LastSaisonMinTemp { get { return _lastSaisonMinTemp; } }
        public ILabelEditor LastSaisonMinTempDate { get { return _lastSaisonMinTempDate; } }
        public ILabelEditor MinTempLowerLimit { get { return _minTempLowerLimit; } }
        public ILabelEditor LastSaisonMinTempCounter { get { return _lastSaisonMinTempCounter; } }

        /// <summary>
        /// Both numbers are enum values cast to int, and the constructor passes their sum to the
        /// navigation button.
        /// </summary>
        public int HelpPageRangeNumber { get { return (int)EHelpPageRange.Caloric; } }
        public int HelpPageSpecificNumber { get { return (int)EHelpPageSpecific.MeterReadings; } }

        #endregion

        #region methods

        public EditorPageMeterReadings(IOemDesign oemDesign_)
            : base(oemDesign_)
        {
            // Editor = this ties the button back to this page, and the button's text comes from
            // _mlaNode.
            _navigationButton = new NavigationButtonMeterReadings(Design, HelpPageRangeNumber + HelpPageSpecificNumber)
            {
                Editor = this,
                Text = _mlaNode.Button.Text
            };

            // Must equal the number of editors created below: rows 0 to 14 give fifteen.
            const int rowCount = 15;
            // The table has to exist before the editors, since each one is given Table and its row
            // index.
            CreateTable(rowCount);
            Controls.Add(Table);

            // Bold underlined headings over the two temperature groups.
            IOemDesign oemDesignGroupTitle = new OemDesign(Design, FontStyle.Bold | FontStyle.Underline);

            // row++ hands out rows 0, 1, 2 and so on in field order. The last editor takes row 14
            // without incrementing, since nothing follows it. Inserting an editor shifts every row
            // after it down by one.
            int row = 0;
            _currentMeterReadingValue = new LabelEditor(Design, Table, row++);
            _lastCutOffDate = new LabelEditor(Design, Table, row++);
            _lastCutOffValue = new LabelEditor(Design, Table, row++);
            _previousCutOffDate = new LabelEditor(Design, Table, row++);
            _cutOffDate = new LabelEditor(Design, Table, row++);
            // Both headings share the one bold underlined design object, and every other row uses
            // the page design.
            _maxTempTitle = new LabelEditorHeading(oemDesignGroupTitle, Table, row++);
            _lastSaisonMaxTemp = new LabelEditor(Design, Table, row++);
            _lastSaisonMaxTempDate = new LabelEditor(Design, Table, row++);
            _maxTempUpperLimit = new LabelEditor(Design, Table, row++);
            _lastSaisonMaxTempCounter = new LabelEditor(Design, Table, row++);
            _minTempTitle = new LabelEditorHeading(oemDesignGroupTitle, Table, row++);
            _lastSaisonMinTemp = new LabelEditor(Design, Table, row++);
            _lastSaisonMinTempDate = new LabelEditor(Design, Table, row++);
            _minTempLowerLimit = new LabelEditor(Design, Table, row++);
            _lastSaisonMinTempCounter = new LabelEditor(Design, Table, row);
        }

        public override void PostCreateControls(object sender_, EventArgs evArgs_)
        {
            // The base class sets up its controls first, before the editors create theirs.
            base.PostCreateControls(sender_, evArgs_);

            // Layout is suspended while fifteen editors add controls and the titles change, then
            // resumed once at the end, so the table is laid out once instead of after every
            // change.
            SuspendLayout();

            _currentMeterReadingValue.CreateControls(sender_, evArgs_);
            _lastCutOffDate.CreateControls(sender_, evArgs_);
            _lastCutOffValue.CreateControls(sender_, evArgs_);
            _previousCutOffDate.CreateControls(sender_, evArgs_);
            _cutOffDate.CreateControls(sender_, evArgs_);
            _maxTempTitle.CreateControls(sender_, evArgs_);
            _lastSaisonMaxTemp.CreateControls(sender_, evArgs_);
            _lastSaisonMaxTempDate.CreateControls(sender_, evArgs_);
            _maxTempUpperLimit.CreateControls(sender_, evArgs_);
            _lastSaisonMaxTempCounter.CreateControls(sender_, evArgs_);
            _minTempTitle.CreateControls(sender_, evArgs_);
            _lastSaisonMinTemp.CreateControls(sender_, evArgs_);
            _lastSaisonMinTempDate.CreateControls(sender_, evArgs_);
            _minTempLowerLimit.CreateControls(sender_, evArgs_);
            _lastSaisonMinTempCounter.CreateControls(sender_, evArgs_);

            // A top margin sets each temperature group apart from the rows above it.
            _maxTempTitle.TitleMargin = new Padding(0, 10, 0, 0);
            _minTempTitle.TitleMargin = new Padding(0, 10, 0, 0);

            // Titles are filled only after every CreateControls call and are reached through the
            // interface properties. Each title, the two headings included, takes the matching text
            // node of _mlaNode.
            CurrentMeterReadingValue.Title.Text = _mlaNode.CurrentMeterReadingValue.Text;
            LastCutOffDate.Title.Text = _mlaNode.LastCutOffDate.Text;
            LastCutOffValue.Title.Text = _mlaNode.LastCutOffValue.Text;
            PreviousCutOffDate.Title.Text = _mlaNode.PreviousCutOffDate.Text;
            CutOffDate.Title.Text = _mlaNode.CutOffDate.Text;
            MaxTempTitle.Title.Text = _mlaNode.MaxTemperatureTitle.Text;
            LastSaisonMaxTemp.Title.Text = _mlaNode.LastSaisonMaxTemp.Text;
            LastSaisonMaxTempDate.Title.Text = _mlaNode.LastSaisonMaxTempDate.Text;
            MaxTempUpperLimit.Title.Text = _mlaNode.MaxTempUpperLimit.Text;
            LastSaisonMaxTempCounter.Title.Text = _mlaNode.LastSaisonMaxTempCounter.Text;
            MinTempTitle.Title.Text = _mlaNode.MinTemperatureTitle.Text;
            LastSaisonMinTemp.Title.Text = _mlaNode.LastSaisonMinTemp.Text;
            LastSaisonMinTempDate.Title.Text = _mlaNode.LastSaisonMinTempDate.Text;
            MinTempLowerLimit.Title.Text = _mlaNode.MinTempLowerLimit.Text;
            LastSaisonMinTempCounter.Title.Text = _mlaNode.LastSaisonMinTempCounter.Text;

            // Pairs with the SuspendLayout above, so the page's layout is resumed once all titles
            // are set.
            ResumeLayout();
        }

        public override void Activate()
        {
            // The page is shown by raising its navigation button's Click, the same path a user's
            // click takes.
            _navigationButton.PerformClick();
        }

        #endregion
    }
}
