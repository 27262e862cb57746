using Taldetec.Presentation.Devices.Container;
using System;
using Taldetec.Framework;
using Taldetec.Presentation.Common.Controls.Editors.Interfaces;
using Taldetec.Presentation.Common.Pattern.DataManager.Interfaces;
using Taldetec.Presentation.Devices.Container.Interfaces;
using Taldetec.Presentation.Devices.heat.Container.Interfaces;
using Taldetec.Presentation.Devices.heat.EditorPages;
using Taldetec.Presentation.Devices.heat.EditorPages.Interfaces;
using Taldetec.Presentation.Devices.heat.Pattern.View.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Container
{
    /// <summary>
    /// The <see langword="class"/> represents the workspace control of the heat meter editor.
    /// </summary>
    internal class HeatWorkspace
        // Base class(es)
        : DeviceWorkspace,
        // Interface(s)
        IHeatWorkspace
    {
        /// <summary>
        /// Created once, in SetupNavigatorPanel, and then replaces the navigator panel that the
        /// base class placed in the layout.
        /// </summary>
        HeatNavigator _navigatorPanel;
        #region Private Member - Value Members

        /// <summary>
        /// The parent view, passed to every editor page this workspace creates.
        /// </summary>
        private IHeatView _view;

        #endregion // Private Member - Value Members

        #region Private Member - GUI Display

        private HeatEditorPageGeneral _general;

        private EditorPageDeviceInformation _deviceInformation;

        private EditorPageMeterReadings _meterReadings;

        private EditorPageStatisticalValues _statisticalValues;

        private EditorPageParameterSettings _parameterSettings;

        #endregion // Private Member - GUI Display

        #region Public Propertiy(ies)

        IHeatView IHeatWorkspace.View
        {
            get { return (_view); }
        }

        IHeatEditorPageGeneral IHeatWorkspace.General
        {
            get { return (_general); }
        }

        IEditorPageDeviceInformation IHeatWorkspace.DeviceInformation
        {
            get { return (_deviceInformation); }
        }

        IEditorPageMeterReadings IHeatWorkspace.MeterReadings
        {
            get { return (_meterReadings); }
        }

        IEditorPageStatisticalValues IHeatWorkspace.StatisticalValues
        {
            get { return (_statisticalValues); }
        }

        IEditorPageParameterSettings IHeatWorkspace.ParameterSettings
        {
            get { return (_parameterSettings); }
        }

        #endregion // public Property(ies)

        #region Constructor(s)

        /// <summary>
        /// Initializes an instance of the <see cref="HeatWorkspace"/> class.
        /// </summary>
        /// <param name="parentView_">The view, which contains the <see cref="HeatWorkspace"/>.</param>
        public HeatWorkspace(IHeatView parentView_)
        {
            this._view = parentView_;
        }

        #endregion // Constructor(s)

        #region Private \ Protected Method(s)

        /// <summary>
        /// Initializes or creates the control and set the properties after the instance is created.
        /// </summary>
        /// <param name="sender_">The <see langword="object"/> the message came from.</param>
        /// <param name="evArgs_">The <see cref="EventArgs"/> that contains the event data.</param>
        protected override void CreateOnInstance(object sender_, System.EventArgs evArgs_)
        {
            // Call base method
            base.CreateOnInstance(sender_, evArgs_);

            // Call the methods if instances has created to load.
            this.SetupNavigatorPanel();
        }

        /// <summary>
        /// Pre create the controls in the project.
        /// </summary>
        public override void PreCreateControls()
        {
            // Call base method
            base.PreCreateControls();

            #region Stop Layout processes

            // Resumed only in PostCreateControls, so the pages added in between are laid out in
            // one pass; both calls must stay paired.
            this.GridLayout.SuspendLayout();

            #endregion // Stop Layout processes

            #region Editor Pages

            // The navigator's buttons exist from here on: the general page takes slot 0, the
            // others slots 1 to 3 and 5.
            this.SetupPageGeneral();

            this.SetupPageDeviceInformation();

            this.SetupPageMeterReadings();

            this.SetupPageStatisticalValues();

            this.SetupPageParameterSettings();

            #endregion // Editor Pages
        }

        /// <summary>
        /// Post create the controls in the project.
        /// </summary>
        public override void PostCreateControls()
        {
            // Call the base method
            base.PostCreateControls();

            #region start Layout processes

            // Matches the SuspendLayout call in PreCreateControls.
            this.GridLayout.ResumeLayout();

            #endregion // Start Layout processes
        }

        /// <summary>
        /// Setup of the navigator panel of the editor.
        /// </summary>
        private void SetupNavigatorPanel()
        {
            // The null check makes the setup run at most once, so the base panel is replaced and
            // disposed only a single time.
            if (this._navigatorPanel == null)
            {
                this._navigatorPanel = new HeatNavigator();

                // Must run before SetupPageGeneral, because the pages register on NavigatorPanel
                // and would otherwise land on the panel that is about to be disposed.
                this.IntegrateNavigatorPanel();
            }
        }

        /// <summary>
        /// Integrate the created navigator panel into layout.
        /// </summary>
        private void IntegrateNavigatorPanel()
        {
            // The old panel is removed from the layout before it is disposed, so the grid never
            // holds a disposed control.
            this.GridLayout.Controls.Remove(this.NavigatorPanel);
            this.NavigatorPanel.Dispose();

            // From here on the base property points to the heat navigator; the grid cell at column
            // 0, row 0 is the navigator position.
            this.NavigatorPanel = this._navigatorPanel;
            this.GridLayout.Controls.Add(this.NavigatorPanel, 0, 0);
        }

        /// <summary>
        /// Setup the page general.
        /// </summary>
        private void SetupPageGeneral()
        {
            if (this._general == null)
            {
                this._general = new HeatEditorPageGeneral(this._view);
                this.EditorPages.Add(this._general);
                // Slot 0 is the first navigator entry; the other pages use slots 1, 2, 3 and 5.
                this.NavigatorPanel.SetEditorPage(this._general, 0);
            }
        }

        /// <summary>
        /// Setup the device information page.
        /// </summary>
        private void SetupPageDeviceInformation()
        {
            if (this._deviceInformation == null)
            {
                this._deviceInformation = new EditorPageDeviceInformation(this._view);
                this.EditorPages.Add(this._deviceInformation);
                this.NavigatorPanel.SetEditorPage(this._deviceInformation, 1);
            }
        }

        /// <summary>
        /// Setup the meter readings page.
        /// </summary>
        private void SetupPageMeterReadings()
        {
            if (this._meterReadings == null)
            {
                this._meterReadings = new EditorPageMeterReadings(this._view);
                this.EditorPages.Add(this._meterReadings);
                this.NavigatorPanel.SetEditorPage(this._meterReadings, 2);
            }
        }

        /// <summary>
        /// Sets up the statistical values page at navigator slot 3, once only.
        /// </summary>
        private void SetupPageStatisticalValues()
        {
            if (this._statisticalValues == null)
            {
                this._statisticalValues = new EditorPageStatisticalValues(this._view);
                this.EditorPages.Add(this._statisticalValues);
                this.NavigatorPanel.SetEditorPage(this._statisticalValues, 3);
            }
        }

        /// <summary>
        /// Setup the parameter settings page.
        /// </summary>
        private void SetupPageParameterSettings()
        {
            if (this._parameterSettings == null)
            {
                this._parameterSettings = new EditorPageParameterSettings(this._view);
                this.EditorPages.Add(this._parameterSettings);
                // Slot 5, not 4, so slot 4 is left empty by this workspace.
                this.NavigatorPanel.SetEditorPage(this._parameterSettings, 5);
            }
        }

        #endregion // Private \ Protected Method(s)
    }
}
