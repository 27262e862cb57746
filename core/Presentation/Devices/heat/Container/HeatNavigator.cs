/*
 * Sets up the heat device's navigation nodes. On PreCreateControls it gives each node a help jump
 * address and then writes its localized caption. The constructor creates the navigation summary
 * and subscribes to the static LanguageChanged event, so the captions are rewritten whenever the
 * language changes. Disposal removes that subscription. Captions are applied first in
 * PreCreateControls, not in CreateOnInstance.
 */
using System;

using Taldetec.Presentation.Common.Interfaces;
using Taldetec.Presentation.Common.Controls;
using Taldetec.Presentation.Common.Controls.Editors;
using Taldetec.Presentation.Common.Container;

using ISummaryText = Taldetec.Presentation.Localization.Interfaces.ILocalizationText;

// Devices.Heat -->
using Taldetec.Presentation.Devices.Container;

using Taldetec.Presentation.Devices.heat.Localization.Summary;
using Taldetec.Presentation.Devices.heat.Localization.Summary.Interfaces;
// <--

namespace Taldetec.Presentation.Devices.heat.Container
{
    internal class HeatNavigator
        : DeviceNavigator
    {
        #region Design & Translated Components

        // Translated Components -->
        private INavigationSummary _translated;
        // <--

        #endregion

        #region Constructors & Destructor
        internal HeatNavigator()
        {
            // Only the summary and the subscription are created here; the node captions wait for
            // PreCreateControls.
            InitializeTranslation();
        }

        #endregion

        #region Override

        public override void PreCreateControls()
        {
            // The base call runs first, and the nodes are then reached through IDeviceNavigator.
            base.PreCreateControls();

            // Devices.Heat -->
            Taldetec.Presentation.Devices.Container.Interfaces.IDeviceNavigator iThisRoot = this;

            // Each node gets its own fixed help address, which is assigned to the node's
            // HelpJumpAddress unchanged.
            iThisRoot.General.HelpJumpAddress = 30003;
            iThisRoot.DeviceInformation.HelpJumpAddress = 30004;
            iThisRoot.MeterReadings.HelpJumpAddress = 30005;
            iThisRoot.StatisticalValues.HelpJumpAddress = 30006;
            iThisRoot.RadioSettings.HelpJumpAddress = 30007;
            iThisRoot.ParameterSettings.HelpJumpAddress = 30009;
            // <--

            // Run Method
            OnLanguageChanged(this, EventArgs.Empty);
        }

        #endregion

        #region ITranslate Member
        private void InitializeTranslation()
        {
            _translated = new NavigationSummary();

            // Retranslation event
            Taldetec.Presentation.Localization.Summary.BaseProviderSummary.LanguageChanged += new EventHandler<EventArgs>(OnLanguageChanged);
            // The new EventHandler over OnLanguageChanged equals the subscribed one, so the
            // removal on Disposed ends the subscription.
            this.Disposed += delegate { Taldetec.Presentation.Localization.Summary.BaseProviderSummary.LanguageChanged -= new EventHandler<EventArgs>(OnLanguageChanged); };
        }

        // Localization
        public void OnLanguageChanged(object sender_, EventArgs evArgs_)
        {
            ISummaryText summeryText = null;

            Taldetec.Presentation.Devices.Container.Interfaces.IDeviceNavigator iThisRoot = this;

            // Five node captions are rewritten here, each from the summary entry of the same name.
            summeryText = _translated.General;
            iThisRoot.General.Text = summeryText.Text;

            summeryText = _translated.DeviceInformation;
            iThisRoot.DeviceInformation.Text = summeryText.Text;

            summeryText = _translated.MeterReadings;
            iThisRoot.MeterReadings.Text = summeryText.Text;

            summeryText = _translated.StatisticalValues;
            iThisRoot.StatisticalValues.Text = summeryText.Text;

            summeryText = _translated.ParameterSettings;
            iThisRoot.ParameterSettings.Text = summeryText.Text;
        }
        #endregion
    }
}
