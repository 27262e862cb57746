/*
 * Builds the module device workspace: an editor container holding seven editor pages, one
 * navigation button per page in the inherited navigation panel, and a status display that starts
 * hidden. The constructor creates every component from the inherited design, so all fields are set
 * before either lifecycle hook runs. PreCreateControls forwards the pre-create call to each
 * component, places the pages and buttons in their containers, and then opens the General page.
 * PostCreateControls forwards the post-create call in the same way. Both hooks run the base
 * version first and do their work inside one suspended layout pass.
 */
namespace Taldetec.Api.Gui.Module.Design.Devices.View.Components.Workspace
{
    public sealed class ModuleWorkspace : Taldetec.Api.Gui.Common.Design.Devices.View.Components.Workspace.SimpleWorkspace, Taldetec.Api.Gui.Module.Design.Devices.View.Components.Workspace.IModuleWorkspace, Taldetec.Api.Gui.Common.Design.Devices.View.Components.Workspace.Interfaces.IDeviceWorkspace, Taldetec.Api.Gui.Common.Design.Devices.View.Components.Workspace.Interfaces.ISimpleWorkspace, Taldetec.Api.Gui.Design.Base.View.Container.PanelBase.Interfaces.IPanelBase, Taldetec.Api.Gui.Design.Base.View.Properties.IPropertyVisible, Taldetec.Api.Gui.Design.Base.View.Properties.IPropertyEnabled
    {
        /// <summary>
        /// Holds the seven editor pages. In AddAllControls it becomes a direct child of this
        /// workspace.
        /// </summary>
        private Taldetec.Api.Gui.Design.Common.View.Container.SimplePanelContainer.EditorContainer.EditorContainer _editorPanel;
        private Taldetec.Api.Gui.Module.Design.Common.View.Components.EditorPages.ModuleEditorPageGeneral _general;
        private Taldetec.Api.Gui.Module.Design.Common.View.Components.EditorPages.EditorPageDeviceInformation _deviceInformation;
        private Taldetec.Api.Gui.Module.Design.Common.View.Components.EditorPages.EditorPageMeterReadings _meterReadings;
        private Taldetec.Api.Gui.Module.Design.Common.View.Components.EditorPages.EditorPageStatisticalValues _statisticalValues;
        private Taldetec.Api.Gui.Common.Design.Common.View.Components.EditorPages.EditorPageRadioSettings _radioSettings;
        private Taldetec.Api.Gui.Common.Design.Common.View.Components.EditorPages.EditorPageParameterSettings _parameterSettings;
        private Taldetec.Api.Gui.Common.Design.Common.View.Components.EditorPages.EditorPageMultiParameterSettings _multiParameterSettings;
        /// <summary>
        /// Created hidden with the BusSniffer setting. It is added straight to the workspace, not
        /// to the editor container.
        /// </summary>
        private Taldetec.Api.Gui.Design.Common.View.Components.Display.StatusDisplay _statusDisplay;

        /// <summary>
        /// These properties expose the concrete components through interfaces. They return the same
        /// instances that the lifecycle methods below create, fill and forward calls to.
        /// </summary>
        public Taldetec.Api.Gui.Design.Common.View.Container.SimplePanelContainer.EditorContainer.Interfaces.IEditorContainer EditorPanel
        {
            get
            {
                return _editorPanel;
            }
        }

        public Taldetec.Api.Gui.Module.Design.Common.View.Components.Interfaces.IModuleEditorPageGeneral General
        {
            get
            {
                return _general;
            }
        }

        public Taldetec.Api.Gui.Module.Design.Common.View.Components.Interfaces.IModuleEditorPageDeviceInformation DeviceInformation
        {
            get
            {
                return _deviceInformation;
            }
        }

        public Taldetec.Api.Gui.module.Design.Common.View.Components.Interfaces.IModuleEditorPageMeterReadings MeterReadings
        {
            get
            {
                return _meterReadings;
            }
        }

        public Taldetec.Api.Gui.Common.Design.Common.View.Components.EditorPages.Interfaces.IEditorPageStatisticalValues StatisticalValues
        {
            get
            {
                return _statisticalValues;
            }
        }

        public Taldetec.Api.Gui.Common.Design.Common.View.Components.EditorPages.Interfaces.IEditorPageRadioSettings RadioSettings
        {
            get
            {
                return _radioSettings;
            }
        }

        public Taldetec.Api.Gui.Common.Design.Common.View.Components.EditorPages.Interfaces.IEditorPageParameterSettings ParameterSettings
        {
            get
            {
                return _parameterSettings;
            }
        }

        public Taldetec.Api.Gui.Common.Design.Common.View.Components.EditorPages.Interfaces.IEditorPageMultiParameterSettings MultiParameterSettings
        {
            get
            {
                return _multiParameterSettings;
            }
        }


        public Taldetec.Api.Gui.Design.Common.View.Components.Display.Interfaces.IStatusDisplay Display
        {
            get
            {
                return _statusDisplay;
            }
        }

        /// <summary>
        /// The base constructor runs first, so base.Design can be read by InitInstance and by every
        /// Create method it calls.
        /// </summary>
        public ModuleWorkspace(Taldetec.Api.Oem.IOemDesign oemDesign_) : base(oemDesign_)
        {
            InitInstance();
        }

        /// <summary>
        /// Only builds objects. No control is added to any container until PreCreateControls runs.
        /// </summary>
        private void InitInstance()
        {
            CreateEditorPanel();
            CreateEditorPages();
            CreateStatusDisplay();
        }

        private void CreateEditorPanel()
        {
            _editorPanel = new Taldetec.Api.Gui.Design.Common.View.Container.SimplePanelContainer.EditorContainer.EditorContainer(base.Design);
        }

        /// <summary>
        /// Every page shares the inherited design. The last three come from the common page library
        /// and take an extra constructor argument of 40000.
        /// </summary>
        private void CreateEditorPages()
        {
            _general = new Taldetec.Api.Gui.Module.Design.Common.View.Components.EditorPages.ModuleEditorPageGeneral(base.Design);
            _deviceInformation = new Taldetec.Api.Gui.Module.Design.Common.View.Components.EditorPages.EditorPageDeviceInformation(base.Design);
            _meterReadings = new Taldetec.Api.Gui.Module.Design.Common.View.Components.EditorPages.EditorPageMeterReadings(base.Design);
            _statisticalValues = new Taldetec.Api.Gui.Module.Design.Common.View.Components.EditorPages.EditorPageStatisticalValues(base.Design);
            _radioSettings = new Taldetec.Api.Gui.Common.Design.Common.View.Components.EditorPages.EditorPageRadioSettings(base.Design, 40000);
            _parameterSettings = new Taldetec.Api.Gui.Common.Design.Common.View.Components.EditorPages.EditorPageParameterSettings(base.Design, 40000);
            _multiParameterSettings = new Taldetec.Api.Gui.Common.Design.Common.View.Components.EditorPages.EditorPageMultiParameterSettings(base.Design, 40000);
        }

        private void CreateStatusDisplay()
        {
            _statusDisplay = new Taldetec.Api.Gui.Design.Common.View.Components.Display.StatusDisplay(base.Design);
            // Nothing in this class makes the display visible again, so callers must switch it on
            // through the Display property.
            _statusDisplay.Setting = Taldetec.Api.Gui.Design.Common.View.Components.Display.DisplaySetting.BusSniffer;
            _statusDisplay.Visible = false;
        }

        /// <summary>
        /// Layout is suspended so that pre-creating the components and adding them and their
        /// buttons cost one layout pass at ResumeLayout, not one pass per Add.
        /// </summary>
        public override void PreCreateControls(System.Object sender_, System.EventArgs evArgs_)
        {
            base.PreCreateControls(sender_, evArgs_);

            this.SuspendLayout();

            DoPreCreateAllControls(sender_, evArgs_);

            AddAllControls();

            this.ResumeLayout();

            // Runs after ResumeLayout, so the General page is activated once the container holds
            // every page and layout has finished.
            ActivateGeneralPage();
        }

        /// <summary>
        /// Pre-creates the container before its pages and the status display last. Each component
        /// prepares itself before it is added anywhere.
        /// </summary>
        private void DoPreCreateAllControls(System.Object sender_, System.EventArgs evArgs_)
        {
            _editorPanel.PreCreateControls(sender_, evArgs_);
            _general.PreCreateControls(sender_, evArgs_);
            _deviceInformation.PreCreateControls(sender_, evArgs_);
            _meterReadings.PreCreateControls(sender_, evArgs_);
            _statisticalValues.PreCreateControls(sender_, evArgs_);
            _radioSettings.PreCreateControls(sender_, evArgs_);
            _parameterSettings.PreCreateControls(sender_, evArgs_);
            _multiParameterSettings.PreCreateControls(sender_, evArgs_);
            _statusDisplay.PreCreateControls(sender_, evArgs_);
        }

        /// <summary>
        /// Pages and navigation buttons are added in the same order, so the nth button belongs to
        /// the nth page. Keep both lists aligned when adding a page, and add matching Pre- and
        /// PostCreateControls calls.
        /// </summary>
        private void AddAllControls()
        {
            EditorPanel.AddControls(_general);
            EditorPanel.AddControls(_deviceInformation);
            EditorPanel.AddControls(_meterReadings);
            EditorPanel.AddControls(_statisticalValues);
            EditorPanel.AddControls(_radioSettings);
            EditorPanel.AddControls(_parameterSettings);
            EditorPanel.AddControls(_multiParameterSettings);

            // Reads each page's _navigationButton field directly. NavigationPanel belongs to the
            // base workspace.
            base.NavigationPanel.AddControls(_general._navigationButton);
            base.NavigationPanel.AddControls(_deviceInformation._navigationButton);
            base.NavigationPanel.AddControls(_meterReadings._navigationButton);
            base.NavigationPanel.AddControls(_statisticalValues._navigationButton);
            base.NavigationPanel.AddControls(_radioSettings._navigationButton);
            base.NavigationPanel.AddControls(_parameterSettings._navigationButton);
            base.NavigationPanel.AddControls(_multiParameterSettings._navigationButton);

            // Only the editor container and the status display become children of the workspace.
            // The pages reach the screen through the container.
            this.Controls.Add(_editorPanel);
            this.Controls.Add(_statusDisplay);
        }

        private void ActivateGeneralPage()
        {
            General.Activate();
        }

        /// <summary>
        /// Mirrors PreCreateControls: base first, then every component in the same order, inside
        /// one suspended layout. No controls are added here.
        /// </summary>
        public override void PostCreateControls(System.Object sender_, System.EventArgs evArgs_)
        {
            base.PostCreateControls(sender_, evArgs_);

            this.SuspendLayout();

            DoPostCreateAllControls(sender_, evArgs_);

            this.ResumeLayout();
        }

        private void DoPostCreateAllControls(System.Object sender_, System.EventArgs evArgs_)
        {
            _editorPanel.PostCreateControls(sender_, evArgs_);
            _general.PostCreateControls(sender_, evArgs_);
            _deviceInformation.PostCreateControls(sender_, evArgs_);
            _meterReadings.PostCreateControls(sender_, evArgs_);
            _statisticalValues.PostCreateControls(sender_, evArgs_);
            _radioSettings.PostCreateControls(sender_, evArgs_);
            _parameterSettings.PostCreateControls(sender_, evArgs_);
            _multiParameterSettings.PostCreateControls(sender_, evArgs_);
            _statusDisplay.PostCreateControls(sender_, evArgs_);
        }
    }
}
