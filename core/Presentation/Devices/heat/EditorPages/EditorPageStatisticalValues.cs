/*
 * Builds the heat device's statistics editor page: fifteen label editors in a grid, one for the
 * date of the last month end followed by fourteen monthly statistic values. The constructor passes
 * the parent view and the app design to the base page and wires translation. CreateOnInstance then
 * creates the editors in a fixed order, gives each its grid index and applies the titles once.
 * Each editor is exposed through IEditorPageStatisticalValues. Whenever LanguageChanged fires
 * after creation, OnLanguageChanged rewrites every title with the same statistics month text.
 */
using System;
using System.Windows.Forms;

using Taldetec.Presentation.Common.Controls.Editors;
using Taldetec.Presentation.Common.Controls.Editors.Interfaces;


// Devices.Heat -->
using Taldetec.Presentation.Devices.heat.EditorPages.Interfaces;
using Taldetec.Presentation.Devices.heat.Pattern.View.Interfaces;

using Taldetec.Presentation.Devices.heat.Localization.Summary;
using Taldetec.Presentation.Devices.heat.Localization.Summary.Interfaces;
// <--

namespace Taldetec.Presentation.Devices.heat.EditorPages
{
    /// <summary>
    /// Editors are added through the inherited Add method and _gridLayout. Other code reaches them
    /// only through the explicitly implemented IEditorPageStatisticalValues getters, since the
    /// fields are private.
    /// </summary>
    internal class EditorPageStatisticalValues
        : Taldetec.Presentation.Devices.Container.BaseEditorPage
        , IEditorPageStatisticalValues
    {
        #region Design & Translated Components

        // Translated Components -->
        private IEditorPageStatisticsSummary _translated;
        // <--

        #endregion

        // Fields -->
        // Design Component
        Common.Controls.Editors.CommonLabelEditor _dateOfLastMonthEnd;
        /// <summary>
        /// Month editors 01 to 14 are each created once by the matching Setup method. Each sits at
        /// the grid index equal to its number, because index 0 holds the date editor.
        /// </summary>
        Common.Controls.Editors.CommonLabelEditor _statisticValueMonth01;
        Common.Controls.Editors.CommonLabelEditor _statisticValueMonth02;
        Common.Controls.Editors.CommonLabelEditor _statisticValueMonth03;
        Common.Controls.Editors.CommonLabelEditor _statisticValueMonth04;
        Common.Controls.Editors.CommonLabelEditor _statisticValueMonth05;
        Common.Controls.Editors.CommonLabelEditor _statisticValueMonth06;
        Common.Controls.Editors.CommonLabelEditor _statisticValueMonth07;
        Common.Controls.Editors.CommonLabelEditor _statisticValueMonth08;
        Common.Controls.Editors.CommonLabelEditor _statisticValueMonth09;
        Common.Controls.Editors.CommonLabelEditor _statisticValueMonth10;
        Common.Controls.Editors.CommonLabelEditor _statisticValueMonth11;
        Common.Controls.Editors.CommonLabelEditor _statisticValueMonth12;
        Common.Controls.Editors.CommonLabelEditor _statisticValueMonth13;
        Common.Controls.Editors.CommonLabelEditor _statisticValueMonth14;

        // Translated Component
        // Not Exist(Null)

        // <--

        // Interfaces
        #region IEditorPageStatisticalValues

        ICommonLabelEditor IEditorPageStatisticalValues.DateOfLastMonthEnd
        {
            // Returns null until SetupDateOfLastMonthEnd has created the editor during
            // CreateOnInstance.
            get
            {
                return _dateOfLastMonthEnd as ICommonLabelEditor;
            }
        }

        /// <summary>
        /// Like every month getter below, this yields null before creation. OnLanguageChanged
        /// sets their titles only once all fifteen editors exist.
        /// </summary>
        ICommonLabelEditor IEditorPageStatisticalValues.StatisticValueMonth01
        {
            get
            {
                return _statisticValueMonth01 as ICommonLabelEditor;
            }
        }

        ICommonLabelEditor IEditorPageStatisticalValues.StatisticValueMonth02
        {
            get
            {
                return _statisticValueMonth02 as ICommonLabelEditor;
            }
        }

        ICommonLabelEditor IEditorPageStatisticalValues.StatisticValueMonth03
        {
            get
            {
                return _statisticValueMonth03 as ICommonLabelEditor;
            }
        }

        ICommonLabelEditor IEditorPageStatisticalValues.StatisticValueMonth04
        {
            get
            {
                return _statisticValueMonth04 as ICommonLabelEditor;
            }
        }

        ICommonLabelEditor IEditorPageStatisticalValues.StatisticValueMonth05
        {
            get
            {
                return _statisticValueMonth05 as ICommonLabelEditor;
            }
        }

        ICommonLabelEditor IEditorPageStatisticalValues.StatisticValueMonth06
        {
            get
            {
                return _statisticValueMonth06 as ICommonLabelEditor;
            }
        }

        ICommonLabelEditor IEditorPageStatisticalValues.StatisticValueMonth07
        {
            get
            {
                return _statisticValueMonth07 as ICommonLabelEditor;
            }
        }

        ICommonLabelEditor IEditorPageStatisticalValues.StatisticValueMonth08
        {
            get
            {
                return _statisticValueMonth08 as ICommonLabelEditor;
            }
        }

        ICommonLabelEditor IEditorPageStatisticalValues.StatisticValueMonth09
        {
            get
            {
                return _statisticValueMonth09 as ICommonLabelEditor;
            }
        }

        ICommonLabelEditor IEditorPageStatisticalValues.StatisticValueMonth10
        {
            get
            {
                return _statisticValueMonth10 as ICommonLabelEditor;
            }
        }

        ICommonLabelEditor IEditorPageStatisticalValues.StatisticValueMonth11
        {
            get
            {
                return _statisticValueMonth11 as ICommonLabelEditor;
            }
        }

        ICommonLabelEditor IEditorPageStatisticalValues.StatisticValueMonth12
        {
            get
            {
                return _statisticValueMonth12 as ICommonLabelEditor;
            }
        }

        ICommonLabelEditor IEditorPageStatisticalValues.StatisticValueMonth13
        {
            get
            {
                return _statisticValueMonth13 as ICommonLabelEditor;
            }
        }

        /// <summary>
        /// This is the editor OnLanguageChanged checks to decide whether the page's editors exist
        /// yet.
        /// </summary>
        ICommonLabelEditor IEditorPageStatisticalValues.StatisticValueMonth14
        {
            get
            {
                return _statisticValueMonth14 as ICommonLabelEditor;
            }
        }

        #endregion

        // Constructors
        #region Constructors & Destructor
        internal EditorPageStatisticalValues(IHeatView parentView_)
            : base(parentView_, Taldetec.Presentation.Oem.OemDesign.AppDesign, 15)
        {
            // Translation is wired in the constructor, so the page subscribes to LanguageChanged
            // before its editors exist; OnLanguageChanged skips the titles until CreateOnInstance
            // has created them.
            InitInstance();
        }
        #endregion

        // Methods
        private void InitInstance()
        {
            // Only translation is set up here; the editors are created later, in CreateOnInstance.
            InitializeTranslation();
        }

        // Override: Base
        protected override void CreateOnInstance(object sender_, EventArgs evArgs_)
        {
            // Base creation runs before any editor is added to the page.
            base.CreateOnInstance(sender_, evArgs_);

            // Layout is suspended across all fifteen additions and the title pass, so the grid
            // lays out once, at ResumeLayout.
            _gridLayout.SuspendLayout();

            // Post-increment hands out indices 0 through 14 in call order: the date editor gets 0,
            // Month01 gets 1 and Month14 gets 14. Reordering the calls changes which index each
            // editor receives.
            ushort controlIndex = 0;

            // Add Editor
            SetupDateOfLastMonthEnd(controlIndex++);
            SetupStatisticValueMonth01(controlIndex++);
            SetupStatisticValueMonth02(controlIndex++);
            SetupStatisticValueMonth03(controlIndex++);
            SetupStatisticValueMonth04(controlIndex++);
            SetupStatisticValueMonth05(controlIndex++);
            SetupStatisticValueMonth06(controlIndex++);
            SetupStatisticValueMonth07(controlIndex++);
            SetupStatisticValueMonth08(controlIndex++);
            SetupStatisticValueMonth09(controlIndex++);
            SetupStatisticValueMonth10(controlIndex++);
            SetupStatisticValueMonth11(controlIndex++);
            SetupStatisticValueMonth12(controlIndex++);
            SetupStatisticValueMonth13(controlIndex++);
            SetupStatisticValueMonth14(controlIndex++);

            // Run Method
            OnLanguageChanged(this, EventArgs.Empty);

            // Layout resumes only after the titles are set, so the grid is laid out with the
            // translated text already in place.
            _gridLayout.ResumeLayout();
        }

        public override void PreCreateControls()
        {
            // These overrides only call the base; the page adds nothing of its own to the pre- or
            // post-creation steps.
            base.PreCreateControls();
        }

        public override void PostCreateControls()
        {
            base.PostCreateControls();
        }

        private void SetupDateOfLastMonthEnd(ushort index_)
        {
            // The null check makes a second call a no-op, so a repeated CreateOnInstance adds no
            // editor twice, and index_ is then ignored.
            if (_dateOfLastMonthEnd == null)
            {
                _dateOfLastMonthEnd = new Common.Controls.Editors.CommonLabelEditor();

                // The field is assigned before Add, so the interface getter returns the editor as
                // soon as it is in the grid.
                Add(_dateOfLastMonthEnd, index_);
            }
        }

        private void SetupStatisticValueMonth01(ushort index_)
        {
            if (_statisticValueMonth01 == null)
            {
                _statisticValueMonth01 = new Common.Controls.Editors.CommonLabelEditor();

                Add(_statisticValueMonth01, index_);
            }
        }

        private void SetupStatisticValueMonth02(ushort index_)
        {
            if (_statisticValueMonth02 == null)
            {
                _statisticValueMonth02 = new Common.Controls.Editors.CommonLabelEditor();

                Add(_statisticValueMonth02, index_);
            }
        }

        private void SetupStatisticValueMonth03(ushort index_)
        {
            if (_statisticValueMonth03 == null)
            {
                _statisticValueMonth03 = new Common.Controls.Editors.CommonLabelEditor();

                Add(_statisticValueMonth03, index_);
            }
        }

        private void SetupStatisticValueMonth04(ushort index_)
        {
            if (_statisticValueMonth04 == null)
            {
                _statisticValueMonth04 = new Common.Controls.Editors.CommonLabelEditor();

                Add(_statisticValueMonth04, index_);
            }
        }

        private void SetupStatisticValueMonth05(ushort index_)
        {
            if (_statisticValueMonth05 == null)
            {
                _statisticValueMonth05 = new Common.Controls.Editors.CommonLabelEditor();

                Add(_statisticValueMonth05, index_);
            }
        }

        private void SetupStatisticValueMonth06(ushort index_)
        {
            if (_statisticValueMonth06 == null)
            {
                _statisticValueMonth06 = new Common.Controls.Editors.CommonLabelEditor();

                Add(_statisticValueMonth06, index_);
            }
        }

        private void SetupStatisticValueMonth07(ushort index_)
        {
            if (_statisticValueMonth07 == null)
            {
                _statisticValueMonth07 = new Common.Controls.Editors.CommonLabelEditor();

                Add(_statisticValueMonth07, index_);
            }
        }

        private void SetupStatisticValueMonth08(ushort index_)
        {
            if (_statisticValueMonth08 == null)
            {
                _statisticValueMonth08 = new Common.Controls.Editors.CommonLabelEditor();

                Add(_statisticValueMonth08, index_);
            }
        }

        private void SetupStatisticValueMonth09(ushort index_)
        {
            if (_statisticValueMonth09 == null)
            {
                _statisticValueMonth09 = new Common.Controls.Editors.CommonLabelEditor();

                Add(_statisticValueMonth09, index_);
            }
        }

        private void SetupStatisticValueMonth10(ushort index_)
        {
            if (_statisticValueMonth10 == null)
            {
                _statisticValueMonth10 = new Common.Controls.Editors.CommonLabelEditor();

                Add(_statisticValueMonth10, index_);
            }
        }

        private void SetupStatisticValueMonth11(ushort index_)
        {
            if (_statisticValueMonth11 == null)
            {
                _statisticValueMonth11 = new Common.Controls.Editors.CommonLabelEditor();

                Add(_statisticValueMonth11, index_);
            }
        }

        private void SetupStatisticValueMonth12(ushort index_)
        {
            if (_statisticValueMonth12 == null)
            {
                _statisticValueMonth12 = new Common.Controls.Editors.CommonLabelEditor();

                Add(_statisticValueMonth12, index_);
            }
        }

        private void SetupStatisticValueMonth13(ushort index_)
        {
            if (_statisticValueMonth13 == null)
            {
                _statisticValueMonth13 = new Common.Controls.Editors.CommonLabelEditor();

                Add(_statisticValueMonth13, index_);
            }
        }

        /// <summary>
        /// Same create-once pattern as the date editor. Because this editor is created last, its
        /// presence is what OnLanguageChanged tests.
        /// </summary>
        private void SetupStatisticValueMonth14(ushort index_)
        {
            if (_statisticValueMonth14 == null)
            {
                _statisticValueMonth14 = new Common.Controls.Editors.CommonLabelEditor();

                Add(_statisticValueMonth14, index_);
            }
        }

        #region ITranslate Members

        /// <summary>
        /// The static LanguageChanged event keeps a reference to this page for as long as the
        /// subscription stands; it is removed when the page is disposed.
        /// </summary>
        private void InitializeTranslation()
        {
            // _translated is assigned before the subscription, so OnLanguageChanged never reads it
            // unset.
            _translated = new EditorPageStatisticsSummary();

            // Retranslation event
            Taldetec.Presentation.Localization.Summary.BaseProviderSummary.LanguageChanged += new EventHandler<EventArgs>(OnLanguageChanged);
            // The lambda ignores its arguments and removes a new delegate for OnLanguageChanged,
            // which compares equal to the one added above.
            Disposed += (s_, e_) => Taldetec.Presentation.Localization.Summary.BaseProviderSummary.LanguageChanged -= new EventHandler<EventArgs>(OnLanguageChanged);
        }

        // Localization
        public void OnLanguageChanged(object sender_, EventArgs evArgs_)
        {
            // Titles are written through the interface getters rather than through the fields.
            IEditorPageStatisticalValues iThisRoot = (IEditorPageStatisticalValues)this;

            // The last editor is created last in CreateOnInstance, which applies the titles itself
            // once all editors exist.
            if (_statisticValueMonth14 == null)
            {
                return;
            }

            // All fifteen titles, the date editor's included, receive the same StatisticsMonthNode
            // text, with no month number added.
            iThisRoot.DateOfLastMonthEnd.Title.Text = _translated.StatisticsMonthNode.Text;

            iThisRoot.StatisticValueMonth01.Title.Text = _translated.StatisticsMonthNode.Text;
            iThisRoot.StatisticValueMonth02.Title.Text = _translated.StatisticsMonthNode.Text;
            iThisRoot.StatisticValueMonth03.Title.Text = _translated.StatisticsMonthNode.Text;
            iThisRoot.StatisticValueMonth04.Title.Text = _translated.StatisticsMonthNode.Text;
            iThisRoot.StatisticValueMonth05.Title.Text = _translated.StatisticsMonthNode.Text;
            iThisRoot.StatisticValueMonth06.Title.Text = _translated.StatisticsMonthNode.Text;
            iThisRoot.StatisticValueMonth07.Title.Text = _translated.StatisticsMonthNode.Text;
            iThisRoot.StatisticValueMonth08.Title.Text = _translated.StatisticsMonthNode.Text;
            iThisRoot.StatisticValueMonth09.Title.Text = _translated.StatisticsMonthNode.Text;
            iThisRoot.StatisticValueMonth10.Title.Text = _translated.StatisticsMonthNode.Text;
            iThisRoot.StatisticValueMonth11.Title.Text = _translated.StatisticsMonthNode.Text;
            iThisRoot.StatisticValueMonth12.Title.Text = _translated.StatisticsMonthNode.Text;
            iThisRoot.StatisticValueMonth13.Title.Text = _translated.StatisticsMonthNode.Text;
            iThisRoot.StatisticValueMonth14.Title.Text = _translated.StatisticsMonthNode.Text;
        }
        #endregion
    }
}
