/*
 * Builds the heat device header: a fixed-height panel whose grid holds a logical device selection
 * control beside a localized title. Construction sizes the panel and wires translation.
 * CreateOnInstance then adds the LogicalDevicesHeat panel to the grid and writes the title, and
 * LanguageChanged rewrites the title later. The selection control is exposed through
 * IHeatHeader.LogicalDevice, which stays null until CreateOnInstance has run. Two private helpers
 * pass PreCreateControls or PostCreateControls on to each grid child that implements IContainer.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using Taldetec.Api;
using Taldetec.Api.Gui.Design.Base.Common.Interfaces;

using Taldetec.Presentation;
using Taldetec.Presentation.Common.Interfaces;
using Taldetec.Presentation.Common.Controls;
using Taldetec.Presentation.Common.Controls.Editors;

using ISummaryText = Taldetec.Presentation.Localization.Interfaces.ILocalizationText;

// Devices.Heat -->
using Taldetec.Presentation.Devices.Container;

using Taldetec.Presentation.Devices.heat.Container.Interfaces;

using Taldetec.Presentation.Devices.heat.Controls.LogicalDeviceSelection;

using Taldetec.Presentation.Devices.heat.Localization.Summary;
using Taldetec.Presentation.Devices.heat.Localization.Summary.Interfaces;
// <--

namespace Taldetec.Presentation.Devices.heat.Container
{
    internal class HeatHeader
        : DeviceHeader
        , IHeatHeader
    {
        /// <summary>
        /// Translated Components
        /// </summary>
        private IHeaderSummary _translated;

        /// <summary>
        /// Container Components
        /// </summary>
        private LogicalDevicesHeat _logicalDevices;
        ILogicalDevices IHeatHeader.LogicalDevice
        {
            get
            {
                // Null until SetupLogicalDevice has created the control during CreateOnInstance.
                return _logicalDevices as ILogicalDevices;
            }
        }

        internal HeatHeader()
        {
            // Sizing runs before translation. Neither step touches the grid, which is filled only
            // in CreateOnInstance.
            InitInstance();
        }

        private void InitInstance()
        {
            InitializeProperties();

            InitializeTranslation();
        }

        private void InitializeProperties()
        {
            // SuspendLayout and ResumeLayout bracket both size changes, so the panel lays out once
            // with the final values.
            base.SuspendLayout();

            // Header panel
            base.Size = new Size(624, 40);
            // A minimum width of 0 leaves the width unconstrained, while the height cannot shrink
            // below 40.
            this.MinimumSize = new Size(0, 40);

            base.ResumeLayout();
        }

        // Override: Base
        protected override void CreateOnInstance(object sender_, EventArgs evArgs_)
        {
            base.CreateOnInstance(sender_, evArgs_);

            // The selection control is added before the title is written. SetupLogicalDevice's
            // null check keeps a repeated call from adding a second panel.
            SetupLogicalDevice();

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

        private void RunPreCreateToControls()
        {
            Type typeMethodNow = MethodBase.GetCurrentMethod().ReflectedType;
            if (typeMethodNow != null)
            {
                Type type = typeMethodNow.ReflectedType;

                if (type != null)
                {
                    // None...
                }
            }

            // Requires GridLayout to be a TableLayoutPanel. Children that don't implement
            // IContainer are skipped.
            foreach (Control control in (base.GridLayout as TableLayoutPanel).Controls)
            {
                IContainer control_ = control as IContainer;

                if (control_ != null)
                {
                    // Call PreCreateControls method...
                    control_.PreCreateControls();
                }
            }
        }

        private void RunPostCreateToControls()
        {
            Type typeMethodNow = MethodBase.GetCurrentMethod().ReflectedType;
            if (typeMethodNow != null)
            {
                Type type = typeMethodNow.ReflectedType;

                if (type != null)
                {
                    // None...
                }
            }

            foreach (Control control in (base.GridLayout as TableLayoutPanel).Controls)
            {
                IContainer control_ = control as IContainer;

                if (control_ != null)
                {
                    // Call PostCreateControls method...
                    control_.PostCreateControls();
                }
            }
        }

        private void SetupLogicalDevice()
        {
            if(_logicalDevices == null)
            {
                // The control's panel is placed at column 2, row 0 of the header grid.
                _logicalDevices = new LogicalDevicesHeat();

                (GridLayout as TableLayoutPanel).Controls.Add(_logicalDevices.PanelControl, 2, 0);
            }
        }

        #region ITranslate Member
        private void InitializeTranslation()
        {
            _translated = new HeaderSummary();

            // Retranslation event
            Taldetec.Presentation.Localization.Summary.BaseProviderSummary.LanguageChanged += new EventHandler<EventArgs>(OnLanguageChanged);
            // The anonymous method builds a new handler over OnLanguageChanged that compares equal
            // to the subscribed one, so disposal ends the subscription.
            this.Disposed += delegate { Taldetec.Presentation.Localization.Summary.BaseProviderSummary.LanguageChanged -= new EventHandler<EventArgs>(OnLanguageChanged); };
        }

        // Localization
        public void OnLanguageChanged(object sender_, EventArgs evArgs_)
        {
            ISummaryText summeryText = null;

            Container.Interfaces.IHeatHeader iHeatHeader = this;

            summeryText = _translated.SerialNumber;
            // The header title shows the SerialNumber text from the header summary.
            iHeatHeader.Title.Text = summeryText.Text;
        }
        #endregion
    }
}
