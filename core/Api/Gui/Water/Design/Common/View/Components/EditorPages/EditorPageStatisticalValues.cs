/*
 * Builds a device-summary editor page that shows one date row and twelve monthly statistic rows as
 * label editors in a table, with a navigation button that opens the page. The constructor creates
 * the button, the table and every editor; PostCreateControls, called later, has each editor create
 * its controls and then fills in their localized titles from one localization node created with
 * the page. Activate just clicks the navigation button. The editors are exposed through read-only
 * ILabelEditor properties, and the properties for months 13 and 14 always return null.
 */
using Taldetec.Api.Gui.Common.Design.Common.View.Components.EditorPages.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Container.EditorPageBase;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer;
using Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Controls.NavigationButtonItems;
using Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary;
using Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary.Interfaces;
using Taldetec.Api.Oem;
using System;

namespace Taldetec.Api.Gui.Water.Design.Common.View.Components.EditorPages
{
    public sealed class EditorPageStatisticalValues : EditorPageBase, IEditorPageStatisticalValues
    {
        #region PROPERTIES

        /// <summary>
        /// Editor in the first table row (row 1, from the pre-increment in CreateEditors); it is
        /// the only row whose title differs from the monthly rows.
        /// </summary>
        private LabelEditor _dateOfLastMonthEnd;
        public ILabelEditor DateOfLastMonthEnd
        {
            get { return _dateOfLastMonthEnd; }
        }

        /// <summary>
        /// Months 01 to 12 fill rows 2 to 13 in order; each field is assigned once in CreateEditors
        /// and never reassigned.
        /// </summary>
        private LabelEditor _statisticValueMonth01;
        public ILabelEditor StatisticValueMonth01
        {
            get { return _statisticValueMonth01; }
        }

        private LabelEditor _statisticValueMonth02;
        public ILabelEditor StatisticValueMonth02
        {
            get { return _statisticValueMonth02; }
        }

        private LabelEditor _statisticValueMonth03;
        public ILabelEditor StatisticValueMonth03
        {
            get { return _statisticValueMonth03; }
        }

        private LabelEditor _statisticValueMonth04;
        public ILabelEditor StatisticValueMonth04
        {
            get { return _statisticValueMonth04; }
        }

        private LabelEditor _statisticValueMonth05;
        public ILabelEditor StatisticValueMonth05
        {
            get { return _statisticValueMonth05; }
        }

        private LabelEditor _statisticValueMonth06;
        public ILabelEditor StatisticValueMonth06
        {
            get { return _statisticValueMonth06; }
        }

        private LabelEditor _statisticValueMonth07;
        public ILabelEditor StatisticValueMonth07
        {
            get { return _statisticValueMonth07; }
        }

        private LabelEditor _statisticValueMonth08;
        public ILabelEditor StatisticValueMonth08
        {
            get { return _statisticValueMonth08; }
        }

        private LabelEditor _statisticValueMonth09;
        public ILabelEditor StatisticValueMonth09
        {
            get { return _statisticValueMonth09; }
        }

        private LabelEditor _statisticValueMonth10;
        public ILabelEditor StatisticValueMonth10
        {
            get { return _statisticValueMonth10; }
        }

        private LabelEditor _statisticValueMonth11;
        public ILabelEditor StatisticValueMonth11
        {
            get { return _statisticValueMonth11; }
        }

        private LabelEditor _statisticValueMonth12;
        public ILabelEditor StatisticValueMonth12
        {
            get { return _statisticValueMonth12; }
        }

        // WMBus Demotool (Punkt 6) - delete StatistikMonth13 and StatistikMonth14 from DeviceInformation
        public ILabelEditor StatisticValueMonth13
        {
            // Returns null unconditionally, as does StatisticValueMonth14, so a caller reading
            // Title or other members through either of them has to check for null first.
            get { return null; }
        }

        // WMBus Demotool (Punkt 6) - delete StatistikMonth13 and StatistikMonth14 from DeviceInformation
        public ILabelEditor StatisticValueMonth14
        {
            get { return null; }
        }

        #endregion PROPERTIES

        /// <summary>
        /// Source of the localized button and title texts. As a field initializer it is assigned
        /// before the base constructor runs, so it is ready when InitInstance reads it.
        /// </summary>
        private readonly ISummaryEditorPageStatisticalValuesProviderNode _mlaNode = new SummaryEditorPageStatisticalValuesProviderNode();
        #region INITIALIZATION

        public EditorPageStatisticalValues(IOemDesign oemDesign_)
            : base( oemDesign_)
        {
            // Runs from the constructor so the navigation button and every editor field are set
            // before PostCreateControls or Activate dereference them.
            InitInstance();
        }

        private void InitInstance()
        {
            CreateNavigationButton();
            CreateTableWithEditors();
        }

        private void CreateNavigationButton()
        {
            // The help page number is range plus specific, 50000 + 6 = 50006; both properties
            // return constants, so reading them during construction gives the same value as later.
            _navigationButton = new NavigationButtonStatisticalValues( Design, HelpPageRangeNumber + HelpPageSpecificNumber)
            {
                Editor = this,
                Text = _mlaNode.Button.Text
            };
        }

        private void CreateTableWithEditors()
        {
            // The table size 13 and rowCount below are separate literals; CreateEditors checks
            // only rowCount against the editors it builds, so both literals have to change
            // together.
            CreateTable(13);
            // Fixes the first column at 255 pixels wide; the other columns keep their existing
            // styles.
            Table.ColumnStyles[0] = new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 255f);

            Controls.Add(Table);

            int rowCount = 13;
            CreateEditors(rowCount);
        }

        private void CreateEditors(int rowCount_)
        {
            int i = 0;
            // Pre-increment makes the first editor use row 1, and after the thirteenth editor i
            // equals 13; the trailing 0 is passed unchanged to every editor.
            _dateOfLastMonthEnd = new LabelEditor(Design, Table, ++i, 0);

            _statisticValueMonth01 = new LabelEditor(Design, Table, ++i, 0);
            _statisticValueMonth02 = new LabelEditor(Design, Table, ++i, 0);
            _statisticValueMonth03 = new LabelEditor(Design, Table, ++i, 0);
            _statisticValueMonth04 = new LabelEditor(Design, Table, ++i, 0);
            _statisticValueMonth05 = new LabelEditor(Design, Table, ++i, 0);
            _statisticValueMonth06 = new LabelEditor(Design, Table, ++i, 0);
            _statisticValueMonth07 = new LabelEditor(Design, Table, ++i, 0);
            _statisticValueMonth08 = new LabelEditor(Design, Table, ++i, 0);
            _statisticValueMonth09 = new LabelEditor(Design, Table, ++i, 0);
            _statisticValueMonth10 = new LabelEditor(Design, Table, ++i, 0);
            _statisticValueMonth11 = new LabelEditor(Design, Table, ++i, 0);
            _statisticValueMonth12 = new LabelEditor(Design, Table, ++i, 0);

            // Guards against adding or removing an editor without updating rowCount: with 13
            // editors i is 13 and the check passes, with 12 it would be 12 and throw.
            if (i != rowCount_)
            {
                string msg = string.Format("Row count {0} != {1}", i, rowCount_);
                throw new AggregateException(msg);
            }
        }

        public override void PostCreateControls(Object sender_, EventArgs evArgs_)
        {
            // Base handling runs first, before this page's editors create their controls.
            base.PostCreateControls(sender_, evArgs_);

            // Layout stays suspended while all editors create controls and titles are assigned, so
            // the WinForms layout runs once at ResumeLayout instead of after each change.
            SuspendLayout();
            CreateAllControls(sender_, evArgs_);

            SetTitleTextOfAllControls();
            ResumeLayout();
        }

        private void CreateAllControls(Object sender_, EventArgs evArgs_)
        {
            // Each editor builds its own controls; the same sender and event arguments are
            // forwarded to all thirteen.
            _dateOfLastMonthEnd.CreateControls(sender_, evArgs_);
            _statisticValueMonth01.CreateControls(sender_, evArgs_);
            _statisticValueMonth02.CreateControls(sender_, evArgs_);
            _statisticValueMonth03.CreateControls(sender_, evArgs_);
            _statisticValueMonth04.CreateControls(sender_, evArgs_);
            _statisticValueMonth05.CreateControls(sender_, evArgs_);
            _statisticValueMonth06.CreateControls(sender_, evArgs_);
            _statisticValueMonth07.CreateControls(sender_, evArgs_);
            _statisticValueMonth08.CreateControls(sender_, evArgs_);
            _statisticValueMonth09.CreateControls(sender_, evArgs_);
            _statisticValueMonth10.CreateControls(sender_, evArgs_);
            _statisticValueMonth11.CreateControls(sender_, evArgs_);
            _statisticValueMonth12.CreateControls(sender_, evArgs_);
        }

        private void SetTitleTextOfAllControls()
        {
            // The date row takes its own title text; every monthly row takes the same one.
            DateOfLastMonthEnd.Title.Text = _mlaNode.DateOfLastMonthEnd.Text;
            StatisticValueMonth01.Title.Text = _mlaNode.StatisticValueMonth.Text;
            StatisticValueMonth02.Title.Text = _mlaNode.StatisticValueMonth.Text;
            StatisticValueMonth03.Title.Text = _mlaNode.StatisticValueMonth.Text;
            StatisticValueMonth04.Title.Text = _mlaNode.StatisticValueMonth.Text;
            StatisticValueMonth05.Title.Text = _mlaNode.StatisticValueMonth.Text;
            StatisticValueMonth06.Title.Text = _mlaNode.StatisticValueMonth.Text;
            StatisticValueMonth07.Title.Text = _mlaNode.StatisticValueMonth.Text;
            StatisticValueMonth08.Title.Text = _mlaNode.StatisticValueMonth.Text;
            StatisticValueMonth09.Title.Text = _mlaNode.StatisticValueMonth.Text;
            StatisticValueMonth10.Title.Text = _mlaNode.StatisticValueMonth.Text;
            StatisticValueMonth11.Title.Text = _mlaNode.StatisticValueMonth.Text;
            StatisticValueMonth12.Title.Text = _mlaNode.StatisticValueMonth.Text;
        }

        #endregion INITIALIZATION

        public override void Activate()
        {
            // Raises the navigation button's click as if the user had clicked it, so the page is
            // activated through the same handlers.
            _navigationButton.PerformClick();
        }

        /// <summary>
        /// Together with HelpPageSpecificNumber gives the help page number 50006 passed to the
        /// navigation button.
        /// </summary>
        public int HelpPageRangeNumber
        {
            get { return 50000; }
        }

        public int HelpPageSpecificNumber
        {
            get { return 6; }
        }

    }
}
