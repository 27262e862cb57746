/*
 * Builds the heat meter's device information page out of seven label editors and keeps their
 * titles in the current language. The constructor creates the text source and subscribes to the
 * global LanguageChanged event. CreateOnInstance adds the editors once and then fills in their
 * titles, and OnLanguageChanged fills them in again on each later language switch. The interface
 * properties hand out the editors and are null until CreateOnInstance has run.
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
    /// Device information page of the heat meter: the current measured values and the device name.
    /// </summary>
    internal class EditorPageDeviceInformation
        : Taldetec.Presentation.Devices.Container.BaseEditorPage
        , IEditorPageDeviceInformation
    {
        #region fields

        /// <summary>
        /// Source of the translated titles; it is created in the constructor and read on every
        /// language change.
        /// </summary>
        private IEditorPageDeviceInformationSummary _translated;

        private Common.Controls.Editors.CommonLabelEditor _currentReturnTemperature;
        private Common.Controls.Editors.CommonLabelEditor _currentFlowTemperature;
        private Common.Controls.Editors.CommonLabelEditor _currentTemperatureDifference;
        private Common.Controls.Editors.CommonLabelEditor _currentEnergyFlow;
        private Common.Controls.Editors.CommonLabelEditor _currentFlow;
        private Common.Controls.Editors.CommonLabelEditor _totalFlow;
        private Common.Controls.Editors.CommonLabelEditor _deviceName;

        #endregion

        #region properties

        ICommonLabelEditor IEditorPageDeviceInformation.CurrentReturnTemperature { get { return _currentReturnTemperature; } }
        ICommonLabelEditor IEditorPageDeviceInformation.CurrentFlowTemperature { get { return _currentFlowTemperature; } }
        ICommonLabelEditor IEditorPageDeviceInformation.CurrentTemperatureDifference { get { return _currentTemperatureDifference; } }
        ICommonLabelEditor IEditorPageDeviceInformation.CurrentEnergyFlow { get { return _currentEnergyFlow; } }
        ICommonLabelEditor IEditorPageDeviceInformation.CurrentFlow { get { return _currentFlow; } }
        ICommonLabelEditor IEditorPageDeviceInformation.TotalFlow { get { return _totalFlow; } }
        ICommonLabelEditor IEditorPageDeviceInformation.DeviceName { get { return _deviceName; } }

        #endregion

        #region methods

        /// <summary>
        /// The 7 passed to the base equals the number of editors CreateOnInstance adds.
        /// </summary>
        internal EditorPageDeviceInformation(IHeatView parentView_)
            : base(parentView_, Taldetec.Presentation.Oem.OemDesign.AppDesign, 7)
        {
            _translated = new EditorPageDeviceInformationSummary();
            Taldetec.Presentation.Localization.Summary.BaseProviderSummary.LanguageChanged += OnLanguageChanged;
            // LanguageChanged is static, so its subscription would keep this page referenced after
            // disposal; removing the handler on Disposed ends that.
            Disposed += (s_, e_) => Taldetec.Presentation.Localization.Summary.BaseProviderSummary.LanguageChanged -= OnLanguageChanged;
        }

        protected override void CreateOnInstance(object sender_, EventArgs evArgs_)
        {
            base.CreateOnInstance(sender_, evArgs_);

            // Returns when the editors already exist, so a repeated call does not add them twice.
            if (_currentReturnTemperature != null)
                return;

            _gridLayout.SuspendLayout();

            _currentReturnTemperature = AddNext<Common.Controls.Editors.CommonLabelEditor>();
            _currentFlowTemperature = AddNext<Common.Controls.Editors.CommonLabelEditor>();
            _currentTemperatureDifference = AddNext<Common.Controls.Editors.CommonLabelEditor>();
            _currentEnergyFlow = AddNext<Common.Controls.Editors.CommonLabelEditor>();
            _currentFlow = AddNext<Common.Controls.Editors.CommonLabelEditor>();
            _totalFlow = AddNext<Common.Controls.Editors.CommonLabelEditor>();
            _deviceName = AddNext<Common.Controls.Editors.CommonLabelEditor>();

            // The editors exist only from here on, so this direct call gives them their first
            // titles; any earlier LanguageChanged event was dropped by the guard in
            // OnLanguageChanged.
            OnLanguageChanged(this, EventArgs.Empty);

            _gridLayout.ResumeLayout();
        }

        /// <summary>
        /// Handles the global LanguageChanged event and is also called from CreateOnInstance; it
        /// copies the translated texts into the editor titles through the interface properties.
        /// </summary>
        public void OnLanguageChanged(object sender_, EventArgs evArgs_)
        {
            IEditorPageDeviceInformation iThisRoot = this;
            // Before CreateOnInstance the editors are null, so a language change that early does
            // nothing here.
            if (iThisRoot.CurrentReturnTemperature == null)
                return;

            iThisRoot.CurrentReturnTemperature.Title.Text = _translated.CurrentReturnTemperature.Text;
            iThisRoot.CurrentFlowTemperature.Title.Text = _translated.CurrentFlowTemperature.Text;
            iThisRoot.CurrentTemperatureDifference.Title.Text = _translated.CurrentTemperatureDifference.Text;
            iThisRoot.CurrentEnergyFlow.Title.Text = _translated.CurrentEnergyFlow.Text;
            iThisRoot.DeviceName.Title.Text = _translated.DeviceName.Text;
        }

        #endregion
    }
}
