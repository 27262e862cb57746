/*
 * Builds the heat meter's general page of nineteen editors and keeps their titles in the current
 * language. Eleven label editors for the device come first, then a title editor that opens the
 * channel section, then seven label editors for the channel. The constructor subscribes to the
 * global LanguageChanged event, CreateOnInstance adds the editors once and sets their first
 * titles, and OnLanguageChanged rewrites the titles on every later switch. The editors are exposed
 * only through explicit IHeatEditorPageGeneral properties and are null until CreateOnInstance has
 * run.
 */
using System;

using Taldetec.Presentation.Common.Controls.Editors.Interfaces;

// Devices.Heat -->
using Taldetec.Presentation.Devices.heat.EditorPages.Interfaces;
using Taldetec.Presentation.Devices.heat.Pattern.View.Interfaces;
using Taldetec.Presentation.Devices.heat.Localization.Summary.Editor_Pages;
using Taldetec.Presentation.Devices.heat.Localization.Summary;
// <--

namespace Taldetec.Presentation.Devices.heat.EditorPages
{
    /// <summary>
    /// General page of the heat meter: device data, message status and the configuration of the
    /// selected channel. Titles the data points do not set come from the page texts.
    /// </summary>
    internal class HeatEditorPageGeneral
        : Taldetec.Presentation.Devices.Container.BaseEditorPage
        , IHeatEditorPageGeneral
    {
        #region fields

        /// <summary>
        /// Declared as the interface but filled in the constructor with a
        /// HeatEditorPageGeneralSummary; OnLanguageChanged depends on that concrete type for the
        /// Location text.
        /// </summary>
        private IHeatEditorPageGeneralSummary _translated;

        private Common.Controls.Editors.CommonLabelEditor _serialNumber;
        private Common.Controls.Editors.CommonLabelEditor _installationLocation;
        private Common.Controls.Editors.CommonLabelEditor _location;
        private Common.Controls.Editors.CommonLabelEditor _softwareVersion;
        private Common.Controls.Editors.CommonLabelEditor _startDate;
        private Common.Controls.Editors.CommonLabelEditor _batteryRestLifeTime;
        private Common.Controls.Editors.CommonLabelEditor _articleNumber;
        private Common.Controls.Editors.CommonLabelEditor _heatCarrier;
        private Common.Controls.Editors.CommonLabelEditor _deviceDate;
        private Common.Controls.Editors.CommonLabelEditor _errorDate;
        private Common.Controls.Editors.CommonLabelEditor _errorCode;
        /// <summary>
        /// The only title editor on this page; it marks where the channel editors that follow it
        /// begin.
        /// </summary>
        private Common.Controls.Editors.CommonTitleEditor _chanDataTitle;
        private Common.Controls.Editors.CommonLabelEditor _chanSerialNumber;
        private Common.Controls.Editors.CommonLabelEditor _medium;
        private Common.Controls.Editors.CommonLabelEditor _pulseValue;
        private Common.Controls.Editors.CommonLabelEditor _mBusPrimAddr;
        private Common.Controls.Editors.CommonLabelEditor _mBusSecAddr;
        private Common.Controls.Editors.CommonLabelEditor _pulseInput;
        private Common.Controls.Editors.CommonLabelEditor _pulseInputFilter;

        #endregion

        #region properties

        ICommonLabelEditor IHeatEditorPageGeneral.SerialNumber { get { return _serialNumber; } }
        ICommonLabelEditor IHeatEditorPageGeneral.InstallationLocation { get { return _installationLocation; } }
        ICommonLabelEditor IHeatEditorPageGeneral.Location { get { return _location; } }
        ICommonLabelEditor IHeatEditorPageGeneral.SoftwareVersion { get { return _softwareVersion; } }
        ICommonLabelEditor IHeatEditorPageGeneral.StartDate { get { return _startDate; } }
        ICommonLabelEditor IHeatEditorPageGeneral.BatteryRestLifeTime { get { return _batteryRestLifeTime; } }
        ICommonLabelEditor IHeatEditorPageGeneral.ArticleNumber { get { return _articleNumber; } }
        ICommonLabelEditor IHeatEditorPageGeneral.HeatCarrier { get { return _heatCarrier; } }
        ICommonLabelEditor IHeatEditorPageGeneral.DeviceDate { get { return _deviceDate; } }
        ICommonLabelEditor IHeatEditorPageGeneral.ErrorDate { get { return _errorDate; } }
        ICommonLabelEditor IHeatEditorPageGeneral.ErrorCode { get { return _errorCode; } }
        ICommonTitleEditor IHeatEditorPageGeneral.ChanDataTitle { get { return _chanDataTitle; } }
        ICommonLabelEditor IHeatEditorPageGeneral.ChanSerialNumber { get { return _chanSerialNumber; } }
        ICommonLabelEditor IHeatEditorPageGeneral.Medium { get { return _medium; } }
        ICommonLabelEditor IHeatEditorPageGeneral.PulseValue { get { return _pulseValue; } }
        ICommonLabelEditor IHeatEditorPageGeneral.MBusPrimAddr { get { return _mBusPrimAddr; } }
        ICommonLabelEditor IHeatEditorPageGeneral.MBusSecAddr { get { return _mBusSecAddr; } }
        ICommonLabelEditor IHeatEditorPageGeneral.PulseInput { get { return _pulseInput; } }
        ICommonLabelEditor IHeatEditorPageGeneral.PulseInputFilter { get { return _pulseInputFilter; } }

        #endregion

        #region methods

        /// <summary>
        /// The 19 passed to the base equals the number of editors CreateOnInstance adds: 18 label
        /// editors and one title editor.
        /// </summary>
        internal HeatEditorPageGeneral(IHeatView parentView_)
            : base(parentView_, Taldetec.Presentation.Oem.OemDesign.AppDesign, 19)
        {
            _translated = new HeatEditorPageGeneralSummary();
            Taldetec.Presentation.Localization.Summary.BaseProviderSummary.LanguageChanged += OnLanguageChanged;
            // LanguageChanged is static and would otherwise hold on to this page after disposal;
            // the lambda removes the handler when the page is disposed.
            Disposed += (s_, e_) => Taldetec.Presentation.Localization.Summary.BaseProviderSummary.LanguageChanged -= OnLanguageChanged;
        }

        protected override void CreateOnInstance(object sender_, EventArgs evArgs_)
        {
            base.CreateOnInstance(sender_, evArgs_);

            // _serialNumber is the first editor added, so a non-null value means the editors were
            // already built, and a repeated call returns without adding duplicates.
            if (_serialNumber != null)
                return;

            _gridLayout.SuspendLayout();

            // The device editors come first, in the same order as their fields are declared.
            _serialNumber = AddNext<Common.Controls.Editors.CommonLabelEditor>();
            _installationLocation = AddNext<Common.Controls.Editors.CommonLabelEditor>();
            _location = AddNext<Common.Controls.Editors.CommonLabelEditor>();
            _softwareVersion = AddNext<Common.Controls.Editors.CommonLabelEditor>();
            _startDate = AddNext<Common.Controls.Editors.CommonLabelEditor>();
            _batteryRestLifeTime = AddNext<Common.Controls.Editors.CommonLabelEditor>();
            _articleNumber = AddNext<Common.Controls.Editors.CommonLabelEditor>();
            _heatCarrier = AddNext<Common.Controls.Editors.CommonLabelEditor>();
            _deviceDate = AddNext<Common.Controls.Editors.CommonLabelEditor>();
            _errorDate = AddNext<Common.Controls.Editors.CommonLabelEditor>();
            _errorCode = AddNext<Common.Controls.Editors.CommonLabelEditor>();
            // The channel title editor is added between the device editors and the channel
            // editors, which fixes where the channel section begins.
            _chanDataTitle = AddNext<Common.Controls.Editors.CommonTitleEditor>();
            _chanSerialNumber = AddNext<Common.Controls.Editors.CommonLabelEditor>();
            _medium = AddNext<Common.Controls.Editors.CommonLabelEditor>();
            _pulseValue = AddNext<Common.Controls.Editors.CommonLabelEditor>();
            _mBusPrimAddr = AddNext<Common.Controls.Editors.CommonLabelEditor>();
            _mBusSecAddr = AddNext<Common.Controls.Editors.CommonLabelEditor>();
            _pulseInput = AddNext<Common.Controls.Editors.CommonLabelEditor>();
            _pulseInputFilter = AddNext<Common.Controls.Editors.CommonLabelEditor>();

            // Sets the first titles now that the editors exist; a language change before this
            // point was dropped by the guard in OnLanguageChanged.
            OnLanguageChanged(this, EventArgs.Empty);

            _gridLayout.ResumeLayout();
        }

        /// <summary>
        /// Handles the global LanguageChanged event and is also called once from CreateOnInstance;
        /// each line copies one translated text into the Title of one editor.
        /// </summary>
        public void OnLanguageChanged(object sender_, EventArgs evArgs_)
        {
            IHeatEditorPageGeneral iThisRoot = this;
            // SerialNumber is null until CreateOnInstance has run; at that point every editor is
            // still missing, so nothing is written.
            if (iThisRoot.SerialNumber == null)
                return;

            iThisRoot.SerialNumber.Title.Text = _translated.SerialNumber.Text;
            iThisRoot.InstallationLocation.Title.Text = _translated.InstallationLocation.Text;
            // Location is read through the concrete HeatEditorPageGeneralSummary rather than the
            // interface; the cast holds because the constructor always assigns that type, and any
            // other summary object here would throw InvalidCastException.
            iThisRoot.Location.Title.Text = ((HeatEditorPageGeneralSummary)_translated).Location.Text;
            iThisRoot.SoftwareVersion.Title.Text = _translated.SoftwareVersion.Text;
            iThisRoot.StartDate.Title.Text = _translated.StartDate.Text;
            iThisRoot.BatteryRestLifeTime.Title.Text = _translated.BatteryRestLifeTime.Text;
            iThisRoot.HeatCarrier.Title.Text = _translated.HeatCarrier.Text;
            iThisRoot.DeviceDate.Title.Text = _translated.DeviceDate.Text;
            iThisRoot.ErrorDate.Title.Text = _translated.ErrorDate.Text;
            iThisRoot.ErrorCode.Title.Text = _translated.ErrorCode.Text;
            // From here on the titles belong to the channel editors added after the channel title
            // editor.
            iThisRoot.ChanSerialNumber.Title.Text = _translated.ChanSerialNumber.Text;
            iThisRoot.Medium.Title.Text = _translated.Medium.Text;
            iThisRoot.PulseValue.Title.Text = _translated.PulseValue.Text;
            iThisRoot.MBusPrimAddr.Title.Text = _translated.MBusPrimAddr.Text;
            iThisRoot.MBusSecAddr.Title.Text = _translated.MBusSecAddr.Text;
            iThisRoot.PulseInput.Title.Text = _translated.PulseInput.Text;
            iThisRoot.PulseInputFilter.Title.Text = _translated.PulseInputFilter.Text;
        }

        #endregion
    }
}
