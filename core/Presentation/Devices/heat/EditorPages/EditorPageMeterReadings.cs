/*
 * Builds the heat meter's meter readings page and keeps its titles in the current language.
 * Sixteen editors are added in a fixed order: four label editors first, then three groups, each
 * made of a title editor followed by its three label editors. The constructor subscribes to the
 * global LanguageChanged event, CreateOnInstance builds the editors once and sets their first
 * titles, and OnLanguageChanged sets the titles again on every switch. All editors are exposed
 * through explicit IEditorPageMeterReadings properties, which are null until CreateOnInstance has
 * run.
 */
using System;

using Taldetec.Presentation.Common.Controls.Editors.Interfaces;

// Devices.Heat -->
using Taldetec.Presentation.Devices.heat.EditorPages.Interfaces;
using Taldetec.Presentation.Devices.heat.Pattern.View.Interfaces;
using Taldetec.Presentation.Devices.heat.Localization.Summary;
// <--

namespace Taldetec.Presentation.Devices.heat.EditorPages
{
    /// <summary>
    /// Meter readings page of the heat meter: consumption and cut-off values, then the monitoring
    /// of supply temperature, return temperature and flow rate, each under its group title.
    /// </summary>
    internal class EditorPageMeterReadings
        : Taldetec.Presentation.Devices.Container.BaseEditorPage
        , IEditorPageMeterReadings
    {
        #region fields

        /// <summary>
        /// Translated texts for this page; several entries serve more than one editor, as
        /// OnLanguageChanged shows.
        /// </summary>
        private IEditorPageConsumptionSummary _translated;

        private Common.Controls.Editors.CommonLabelEditor _currentConsumptionValue;
        private Common.Controls.Editors.CommonLabelEditor _lastCutOffDate;
        private Common.Controls.Editors.CommonLabelEditor _lastCutOffValue;
        private Common.Controls.Editors.CommonLabelEditor _cutOffDate;
        /// <summary>
        /// Title editors carry two texts, Title and Title2, while only Title is set on the label
        /// editors.
        /// </summary>
        private Common.Controls.Editors.CommonTitleEditor _forwardGroupTitle;
        private Common.Controls.Editors.CommonLabelEditor _forwardMaxTemperature;
        private Common.Controls.Editors.CommonLabelEditor _forwardMaxTemperatureDate;
        private Common.Controls.Editors.CommonLabelEditor _forwardDurationExceedance;
        private Common.Controls.Editors.CommonTitleEditor _returnGroupTitle;
        private Common.Controls.Editors.CommonLabelEditor _returnMaxTemperature;
        private Common.Controls.Editors.CommonLabelEditor _returnMaxTemperatureDate;
        private Common.Controls.Editors.CommonLabelEditor _returnDurationExceedance;
        private Common.Controls.Editors.CommonTitleEditor _flowGroupTitle;
        private Common.Controls.Editors.CommonLabelEditor _flowMaximum;
        private Common.Controls.Editors.CommonLabelEditor _flowMaximumDate;
        private Common.Controls.Editors.CommonLabelEditor _flowDurationExceedance;

        #endregion

        #region properties

        ICommonLabelEditor IEditorPageMeterReadings.CurrentConsumptionValue { get { return _currentConsumptionValue; } }
        ICommonLabelEditor IEditorPageMeterReadings.LastCutOffDate { get { return _lastCutOffDate; } }
        ICommonLabelEditor IEditorPageMeterReadings.LastCutOffValue { get { return _lastCutOffValue; } }
        ICommonLabelEditor IEditorPageMeterReadings.CutOffDate { get { return _cutOffDate; } }
        ICommonTitleEditor IEditorPageMeterReadings.ForwardGroupTitle { get { return _forwardGroupTitle; } }
        ICommonLabelEditor IEditorPageMeterReadings.ForwardMaxTemperature { get { return _forwardMaxTemperature; } }
        ICommonLabelEditor IEditorPageMeterReadings.ForwardMaxTemperatureDate { get { return _forwardMaxTemperatureDate; } }
        ICommonLabelEditor IEditorPageMeterReadings.ForwardDurationExceedance { get { return _forwardDurationExceedance; } }
        ICommonTitleEditor IEditorPageMeterReadings.ReturnGroupTitle { get { return _returnGroupTitle; } }
        ICommonLabelEditor IEditorPageMeterReadings.ReturnMaxTemperature { get { return _returnMaxTemperature; } }
        ICommonLabelEditor IEditorPageMeterReadings.ReturnMaxTemperatureDate { get { return _returnMaxTemperatureDate; } }
        ICommonLabelEditor IEditorPageMeterReadings.ReturnDurationExceedance { get { return _returnDurationExceedance; } }
        ICommonTitleEditor IEditorPageMeterReadings.FlowGroupTitle { get { return _flowGroupTitle; } }
        ICommonLabelEditor IEditorPageMeterReadings.FlowMaximum { get { return _flowMaximum; } }
        ICommonLabelEditor IEditorPageMeterReadings.FlowMaximumDate { get { return _flowMaximumDate; } }
        ICommonLabelEditor IEditorPageMeterReadings.FlowDurationExceedance { get { return _flowDurationExceedance; } }

        #endregion

        #region methods

        /// <summary>
        /// The 16 passed to the base equals the number of editors CreateOnInstance adds: 13 label
        /// editors and 3 title editors.
        /// </summary>
        internal EditorPageMeterReadings(IHeatView parentView_)
            : base(parentView_, Taldetec.Presentation.Oem.OemDesign.AppDesign, 16)
        {
            _translated = new EditorPageConsumptionSummary();
            Taldetec.Presentation.Localization.Summary.BaseProviderSummary.LanguageChanged += OnLanguageChanged;
            // Unsubscribing on Disposed matters because LanguageChanged is static: without it the
            // event would keep the disposed page referenced and would still call its handler.
            Disposed += (s_, e_) => Taldetec.Presentation.Localization.Summary.BaseProviderSummary.LanguageChanged -= OnLanguageChanged;
        }

        protected override void CreateOnInstance(object sender_, EventArgs evArgs_)
        {
            base.CreateOnInstance(sender_, evArgs_);

            // Guards against a repeated call, which would otherwise add all sixteen editors a
            // second time.
            if (_currentConsumptionValue != null)
                return;

            _gridLayout.SuspendLayout();

            _currentConsumptionValue = AddNext<Common.Controls.Editors.CommonLabelEditor>();
            _lastCutOffDate = AddNext<Common.Controls.Editors.CommonLabelEditor>();
            _lastCutOffValue = AddNext<Common.Controls.Editors.CommonLabelEditor>();
            _cutOffDate = AddNext<Common.Controls.Editors.CommonLabelEditor>();
            // Each group title is added directly before its three editors, so every group runs in
            // this order: title, maximum, date of the maximum, duration of exceedance.
            _forwardGroupTitle = AddNext<Common.Controls.Editors.CommonTitleEditor>();
            _forwardMaxTemperature = AddNext<Common.Controls.Editors.CommonLabelEditor>();
            _forwardMaxTemperatureDate = AddNext<Common.Controls.Editors.CommonLabelEditor>();
            _forwardDurationExceedance = AddNext<Common.Controls.Editors.CommonLabelEditor>();
            _returnGroupTitle = AddNext<Common.Controls.Editors.CommonTitleEditor>();
            _returnMaxTemperature = AddNext<Common.Controls.Editors.CommonLabelEditor>();
            _returnMaxTemperatureDate = AddNext<Common.Controls.Editors.CommonLabelEditor>();
            _returnDurationExceedance = AddNext<Common.Controls.Editors.CommonLabelEditor>();
            _flowGroupTitle = AddNext<Common.Controls.Editors.CommonTitleEditor>();
            _flowMaximum = AddNext<Common.Controls.Editors.CommonLabelEditor>();
            _flowMaximumDate = AddNext<Common.Controls.Editors.CommonLabelEditor>();
            _flowDurationExceedance = AddNext<Common.Controls.Editors.CommonLabelEditor>();

            // The first titles are set here, because language changes before this point were
            // skipped by the guard in OnLanguageChanged.
            OnLanguageChanged(this, EventArgs.Empty);

            _gridLayout.ResumeLayout();
        }

        /// <summary>
        /// Called by the global LanguageChanged event and once from CreateOnInstance; it writes
        /// each translated text into the title of the matching editor, reaching the editors through
        /// the interface.
        /// </summary>
        public void OnLanguageChanged(object sender_, EventArgs evArgs_)
        {
            IEditorPageMeterReadings iThisRoot = this;
            // This is null before CreateOnInstance, when every editor is still missing, so nothing
            // is written.
            if (iThisRoot.CurrentConsumptionValue == null)
                return;

            iThisRoot.CurrentConsumptionValue.Title.Text = _translated.CurrentConsumptionValue.Text;
            iThisRoot.LastCutOffDate.Title.Text = _translated.LastCutOffDate.Text;
            iThisRoot.LastCutOffValue.Title.Text = _translated.LastCutOffValue.Text;
            iThisRoot.CutOffDate.Title.Text = _translated.CutOffDate.Text;
            // Both temperature group titles use the MaxTemperatureTitle text as their first line
            // and differ only in Title2, which reads Forward or Return.
            iThisRoot.ForwardGroupTitle.Title.Text = _translated.MaxTemperatureTitle.Text;
            iThisRoot.ForwardGroupTitle.Title2.Text = _translated.Forward.Text;
            // The forward and return groups share the MaxTemperature, MaxTemperatureDate and
            // DurationExceedance texts; only the editors differ, not the wording.
            iThisRoot.ForwardMaxTemperature.Title.Text = _translated.MaxTemperature.Text;
            iThisRoot.ForwardMaxTemperatureDate.Title.Text = _translated.MaxTemperatureDate.Text;
            iThisRoot.ForwardDurationExceedance.Title.Text = _translated.DurationExceedance.Text;
            iThisRoot.ReturnGroupTitle.Title.Text = _translated.MaxTemperatureTitle.Text;
            iThisRoot.ReturnGroupTitle.Title2.Text = _translated.Return.Text;
            iThisRoot.ReturnMaxTemperature.Title.Text = _translated.MaxTemperature.Text;
            iThisRoot.ReturnMaxTemperatureDate.Title.Text = _translated.MaxTemperatureDate.Text;
            iThisRoot.ReturnDurationExceedance.Title.Text = _translated.DurationExceedance.Text;
            // The flow group title uses its own FlowGroupTitle text, while its duration editor
            // below shares DurationExceedance with the two temperature groups.
            iThisRoot.FlowGroupTitle.Title.Text = _translated.FlowGroupTitle.Text;
            iThisRoot.FlowMaximum.Title.Text = _translated.FlowMaximum.Text;
            iThisRoot.FlowMaximumDate.Title.Text = _translated.FlowMaximumDate.Text;
            iThisRoot.FlowDurationExceedance.Title.Text = _translated.DurationExceedance.Text;
        }

        #endregion
    }
}
