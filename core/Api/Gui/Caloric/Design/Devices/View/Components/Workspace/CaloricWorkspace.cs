/*
 * Builds the caloric device workspace: an editor container with seven editor pages, a navigation
 * panel with one button per page, and a hidden status display. Every child is created in the
 * constructor, and then the two-phase control lifecycle runs over them. PreCreateControls forwards
 * to the base, pre-creates each child, puts the pages in the editor container and their buttons in
 * the inherited navigation panel, and opens the general page. PostCreateControls then forwards the
 * post phase to the same children in the same order. Typed properties expose each page through its
 * interface, so presenters can activate pages and compare navigation buttons.
 */
#region Using Directives

using System;
using Taldetec.Api.Gui.Caloric.Design.Common.View.Components.EditorPages;
using Taldetec.Api.Gui.Caloric.Design.Common.View.Components.EditorPages.Interfaces;
using Taldetec.Api.Gui.Common.Design.Common.View.Components.EditorPages;
using Taldetec.Api.Gui.Common.Design.Common.View.Components.EditorPages.Interfaces;
using Taldetec.Api.Gui.Common.Design.Devices.View.Components.Workspace;
using Taldetec.Api.Gui.Common.Design.Devices.View.Components.Workspace.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Components.Display;
using Taldetec.Api.Gui.Design.Common.View.Components.Display.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Container.SimplePanelContainer.EditorContainer;
using Taldetec.Api.Gui.Design.Common.View.Container.SimplePanelContainer.EditorContainer.Interfaces;
using Taldetec.Api.Oem;

#endregion // Using Directives

namespace Taldetec.Api.Gui.Caloric.Design.Devices.View.Components.Workspace
{
    /// <summary>
    /// CaloricWorkspace
    /// </summary>
    public sealed class CaloricWorkspace: SimpleWorkspace, ICaloricWorkspace
    {
        #region Private Variables

        // ObjectVariables

        /// <summary></summary>
        private EditorContainer _editorPanel;

        /// <summary></summary>
        private CaloricEditorPageGeneral _general;
        /// <summary></summary>
        private Taldetec.Api.Gui.Caloric.Design.Common.View.Components.EditorPages.EditorPageDeviceInformation _deviceInformation;
        /// <summary></summary>
        private Taldetec.Api.Gui.Caloric.Design.Common.View.Components.EditorPages.EditorPageMeterReadings _meterReadings;
        /// <summary></summary>
        private Taldetec.Api.Gui.Caloric.Design.Common.View.Components.EditorPages.EditorPageStatisticalValues _statisticalValues;
        /// <summary></summary>
        private Taldetec.Api.Gui.Common.Design.Common.View.Components.EditorPages.EditorPageRadioSettings _radioSettings;
        /// <summary></summary>
        private Taldetec.Api.Gui.Common.Design.Common.View.Components.EditorPages.EditorPageParameterSettings _parameterSettings;
        /// <summary></summary>
        private Taldetec.Api.Gui.Common.Design.Common.View.Components.EditorPages.EditorPageMultiParameterSettings _multiParameterSettings;

        /// <summary></summary>
        private StatusDisplay _display;

        #endregion // Private Variables

        #region Interface IPanelBase

        #endregion // Interface IPanelBase

        #region Interface ISimpleWorkspace

        /// <summary>
        /// EditorPanel
        /// </summary>
        public IEditorContainer EditorPanel
        {
            // Exposes the container field through IEditorContainer; the field is non-null once the
            // constructor has run, because InitInstance creates it first.
            get { return _editorPanel; }
        }

        #endregion // Interface ISimpleWorkspace

        #region Own Properties

        /// <summary>
        /// General
        /// </summary>
        public ICaloricEditorPageGeneral General
        {
            // ActivateFirstPage in the status activator and ActivateGeneralPage below both open
            // this page.
            get { return _general; }
        }
        /// <summary>
        /// DeviceInformation
        /// </summary>
        public IEditorPageDeviceInformation DeviceInformation
        {
            get { return _deviceInformation; }
        }
        /// <summary>
        /// MeterReadings
        /// </summary>
        public ICaloricEditorPageMeterReadings MeterReadings
        {
            get { return _meterReadings; }
        }
        /// <summary>
        /// StatisticalValues
        /// </summary>
        public IEditorPageStatisticalValues StatisticalValues
        {
            get { return _statisticalValues; }
        }
        /// <summary>
        /// RadioSettings
        /// </summary>
        public IEditorPageRadioSettings RadioSettings
        {
            get { return _radioSettings; }
        }
        /// <summary>
        /// ParameterSettings
        /// </summary>
        public IEditorPageParameterSettings ParameterSettings
        {
            // The status manager compares this page's navigation button with the active button to
            // decide whether single-device configuration is selected; it does the same with
            // MultiParameterSettings for multi-device configuration.
            get { return _parameterSettings; }
        }
        /// <summary>
        /// MultiParameterSettings
        /// </summary>
        public IEditorPageMultiParameterSettings MultiParameterSettings
        {
            get { return _multiParameterSettings; }
        }
        /// <summary>
        /// Display
        /// </summary>
        public IStatusDisplay Display
        {
            // The display is created hidden, with the ErrorWarning setting, so it is not shown
            // until other code sets Visible to true.
            get { return _display; }
        }

        #endregion // Own Properties

        #region Constructor

        /// <summary>
        /// CaloricWorkspace
        /// </summary>
        public CaloricWorkspace(IOemDesign oemDesign_)
            :base(oemDesign_)
        {
            // Every private field is assigned here, so the properties and the
            // Pre/PostCreateControls steps can use them without null checks.
            InitInstance();
        }

        #endregion // Constructor

        #region Methods
        
        /// <summary>
        /// _
        /// </summary>
        private void InitInstance()
        {
            // Editor Panel
            _editorPanel = new EditorContainer(Design);

            // View Components
            CreateEditorPages();

            // Display
            CreateStatusDisplay();
        }
        /// <summary>
        /// CreateEditorPages
        /// </summary>
        private void CreateEditorPages()
        {
            // Each page is built with the inherited Design; the radio, parameter and
            // multi-parameter pages also receive the value 20000, which the other four pages do
            // not take.
            this._general = new CaloricEditorPageGeneral(Design);
            this._deviceInformation = new Taldetec.Api.Gui.Caloric.Design.Common.View.Components.EditorPages.EditorPageDeviceInformation(Design);
            this._meterReadings = new Taldetec.Api.Gui.Caloric.Design.Common.View.Components.EditorPages.EditorPageMeterReadings(Design);
            this._statisticalValues = new Taldetec.Api.Gui.Caloric.Design.Common.View.Components.EditorPages.EditorPageStatisticalValues(Design);
            this._radioSettings = new Taldetec.Api.Gui.Common.Design.Common.View.Components.EditorPages.EditorPageRadioSettings(Design, 20000);
            this._parameterSettings = new Taldetec.Api.Gui.Common.Design.Common.View.Components.EditorPages.EditorPageParameterSettings(Design, 20000);
            this._multiParameterSettings = new Taldetec.Api.Gui.Common.Design.Common.View.Components.EditorPages.EditorPageMultiParameterSettings(Design, 20000);
        }

        /// <summary>
        /// _
        /// </summary>
        private void CreateStatusDisplay()
        {
            this._display = new StatusDisplay(Design);
            this._display.Setting = DisplaySetting.ErrorWarning;
            this._display.Visible = false;
        }

        #region Pre/Post
        
        /// <summary>
        /// PreCreateControls
        /// </summary>
        public override void PreCreateControls(object sender_, System.EventArgs evArgs_)
        {
            // The base phase runs before the children are pre-created and added.
            base.PreCreateControls(sender_, evArgs_);
            // Layout is suspended while children are pre-created and added, so the workspace lays
            // out once at ResumeLayout rather than after every addition.
            SuspendLayout();
            // Children are pre-created before they are added, so AddAllControls works with
            // prepared pages and buttons.
            DoPreCreateAllControls(sender_, evArgs_);
            AddAllControls();
            // The general page is activated only after ResumeLayout, when every page already sits
            // in the editor container.
            ResumeLayout();
            // initial
            ActivateGeneralPage();
        }

        /// <summary>
        /// Pages go into the editor container and their buttons into the navigation panel in the
        /// same order, general first and multi-parameter last; adding a page needs an entry in both
        /// lists and in both Do...AllControls methods.
        /// </summary>
        private void AddAllControls()
        {
            // add
            this.EditorPanel.AddControls(this._general);
            this.EditorPanel.AddControls(this._deviceInformation);
            this.EditorPanel.AddControls(this._meterReadings);
            this.EditorPanel.AddControls(this._statisticalValues);
            this.EditorPanel.AddControls(this._radioSettings);
            this.EditorPanel.AddControls(this._parameterSettings);
            this.EditorPanel.AddControls(this._multiParameterSettings);

            // Each button is taken from the page's own _navigationButton field rather than created
            // here.
            this.NavigationPanel.AddControls(this._general._navigationButton);
            this.NavigationPanel.AddControls(this._deviceInformation._navigationButton);
            this.NavigationPanel.AddControls(this._meterReadings._navigationButton);
            this.NavigationPanel.AddControls(this._statisticalValues._navigationButton);
            this.NavigationPanel.AddControls(this._radioSettings._navigationButton);
            this.NavigationPanel.AddControls(this._parameterSettings._navigationButton);
            this.NavigationPanel.AddControls(this._multiParameterSettings._navigationButton);

            // Only the editor container and the status display become direct children of the
            // workspace; the pages live inside the container, and the container is added before
            // the display.
            Controls.Add(this._editorPanel);
            Controls.Add(this._display);
        }

        private void DoPreCreateAllControls(object sender_, EventArgs evArgs_)
        {
            // The editor container is pre-created before the pages it will hold, and the display
            // last; DoPostCreateAllControls repeats this order.
            this._editorPanel.PreCreateControls(sender_, evArgs_);

            this._general.PreCreateControls(sender_, evArgs_);
            this._deviceInformation.PreCreateControls(sender_, evArgs_);
            this._meterReadings.PreCreateControls(sender_, evArgs_);
            this._statisticalValues.PreCreateControls(sender_, evArgs_);
            this._radioSettings.PreCreateControls(sender_, evArgs_);
            this._parameterSettings.PreCreateControls(sender_, evArgs_);
            this._multiParameterSettings.PreCreateControls(sender_, evArgs_);

            this._display.PreCreateControls(sender_, evArgs_);
        }

        /// <summary>
        /// ActivateGeneralPage
        /// </summary>
        private void ActivateGeneralPage()
        {
            this.General.Activate();
        }

        /// <summary>
        /// PostCreateControls
        /// </summary>
        public override void PostCreateControls(object sender_, System.EventArgs evArgs_)
        {
            // As in the pre phase, the base runs first and the children are then processed with
            // layout suspended.
            base.PostCreateControls(sender_, evArgs_);
            SuspendLayout();
            DoPostCreateAllControls(sender_, evArgs_);
            ResumeLayout();
        }

        private void DoPostCreateAllControls(object sender_, EventArgs evArgs_)
        {
            // Same order as DoPreCreateAllControls: the container, the seven pages, then the
            // display.
            this._editorPanel.PostCreateControls(sender_, evArgs_);

            this._general.PostCreateControls(sender_, evArgs_);
            this._deviceInformation.PostCreateControls(sender_, evArgs_);
            this._meterReadings.PostCreateControls(sender_, evArgs_);
            this._statisticalValues.PostCreateControls(sender_, evArgs_);
            this._radioSettings.PostCreateControls(sender_, evArgs_);
            this._parameterSettings.PostCreateControls(sender_, evArgs_);
            this._multiParameterSettings.PostCreateControls(sender_, evArgs_);

            this._display.PostCreateControls(sender_, evArgs_);
        }

        #endregion // Pre/Post

        #endregion // Methods
    }
}
