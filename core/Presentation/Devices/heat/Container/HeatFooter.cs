/*
 * Fills the heat device footer's three captions with localized text and keeps them current. The
 * constructor creates the footer summary and subscribes to the shared static LanguageChanged
 * event, and Disposed removes that subscription again. CreateOnInstance applies the texts once
 * after the base setup. Every later language change reapplies them through the same
 * OnLanguageChanged handler, which puts function-key names into the read and parameter captions.
 */
using System;
using System.Windows.Forms;

using Taldetec.Presentation;
using Taldetec.Presentation.Common.Controls.Editors;

using ISummaryText = Taldetec.Presentation.Localization.Interfaces.ILocalizationText;

// Devices.Heat -->
using Taldetec.Presentation.Devices.Container;
using Taldetec.Presentation.Devices.heat.Localization.Summary;
using Taldetec.Presentation.Devices.heat.Localization.Summary.Interfaces;
// <--

namespace Taldetec.Presentation.Devices.heat.Container
{
    internal class HeatFooter
        : DeviceFooter
    {
        #region Design & Translated Components

        // Translated Components -->
        private IFooterSummary _translated;
        // <--

        #endregion

        #region Constructors & Destructor

        internal HeatFooter()
        {
            // Runs in the constructor, so _translated is already set when CreateOnInstance or any
            // LanguageChanged call reaches OnLanguageChanged.
            InitializeTranslation();
        }
        #endregion

        // Methods

        // Override: Base
        protected override void CreateOnInstance(object sender_, EventArgs evArgs_)
        {
            // The base setup runs first, and the captions are written only after it.
            base.CreateOnInstance(sender_, evArgs_);

            // Run Method
            OnLanguageChanged(this, EventArgs.Empty);
        }

        public override void PreCreateControls()
        {
            base.PreCreateControls();
        }

        public override void PostCreateControls()
        {
            base.PostCreateControls();
        }

        #region ITranslate Member
        private void InitializeTranslation()
        {
            _translated = new FooterSummary();

            // Retranslation event
            Taldetec.Presentation.Localization.Summary.BaseProviderSummary.LanguageChanged += new EventHandler<EventArgs>(OnLanguageChanged);
            this.Disposed += new EventHandler(OnFooterDisposed);
        }

        private void OnFooterDisposed(object sender_, EventArgs evArgs_)
        {
            // A new EventHandler over the same instance method compares equal to the one added in
            // InitializeTranslation, so this removal ends that subscription.
            Taldetec.Presentation.Localization.Summary.BaseProviderSummary.LanguageChanged -= new EventHandler<EventArgs>(OnLanguageChanged);
        }

        // Localization
        public void OnLanguageChanged(object sender_, EventArgs evArgs_)
        {
            ISummaryText summeryText = null;

            Taldetec.Presentation.Devices.Container.Interfaces.IDeviceFooter iThisRoot = this;

            summeryText = _translated.ReadDevice;
            // Replace swaps every "@1" in the localized text for the key name, e.g. a text "Read
            // (@1)" becomes "Read (F3)"; a text without "@1" is left unchanged.
            iThisRoot.ReadDevice.Text = summeryText.Text.Replace("@1", Keys.F3.ToString());

            summeryText = _translated.ParamDevice;
            iThisRoot.ParamDevice.Text = summeryText.Text.Replace("@1", Keys.F4.ToString());

            summeryText = _translated.CloseView;
            // The close caption takes the text as is, with no placeholder substitution.
            iThisRoot.CloseView.Text = summeryText.Text;
        }
        #endregion
    }
}
