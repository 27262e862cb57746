using System;
using System.Windows.Forms;

using Taldetec.Api.Plugins;
using Taldetec.Presentation.Common.Pattern.View;
using Taldetec.Presentation.Devices.Container;
using Taldetec.Presentation.Devices.Container.Interfaces;
using Taldetec.Presentation.Devices.Pattern.View.Interfaces;
using Taldetec.Presentation.Interfaces;
using Taldetec.Presentation.Oem.Interfaces;

namespace Taldetec.Presentation.Devices.Pattern.View {
    /// <summary>
    /// The base view for the device preferences ui.
    /// </summary>
    internal abstract class DeviceBaseView : CommonBaseView, IDeviceBaseView {
        #region Attributes (public)

        /// <summary>The plugin(s) which provide the data for the view /  stub.</summary>
        public DeviceComponent Plugin {
            // Assigned in the constructor before InitInstance runs, so it is set for the property
            // setup and menu creation that read it.
            get { return _plugin; }
        }
        /// <summary>The title which is set on component-level.</summary>
        public string BaseTitle { get; private set; } 
        #endregion
        #region Attributes (private)

        private readonly DeviceComponent _plugin;

        private DeviceHeader _headerContainer;
        private DeviceWorkspace _workspaceContainer;
        private DeviceFooter _footerContainer;

        #endregion
        #region Attributes (IDeviceBaseView Interface implementation)

        /// <summary>The header container of the view.</summary>
        IDeviceHeader IDeviceBaseView.Header {
            // The container interface properties use "as", so each one yields null if the placed
            // container does not implement that interface.
            get { return HeaderContainer as IDeviceHeader; }
        }
        /// <summary>The workspace container of the view.</summary>
        IDeviceWorkspace IDeviceBaseView.Workspace {
            get { return WorkspaceContainer as IDeviceWorkspace; }
        }
        /// <summary>The footer container of the view.</summary>
        IDeviceFooter IDeviceBaseView.Footer {
            get { return FooterContainer as IDeviceFooter; }
        }
        /// <summary>The menu bar of the view.</summary>
        IDeviceMenuStrip IDeviceBaseView.MenuBar {
            get { return base.ChildMenuBar as IDeviceMenuStrip; }
        }
        /// <summary>The tool bar of the view.</summary>
        IDeviceToolStrip IDeviceBaseView.ToolBar {
            get { return base.ChildToolBar as IDeviceToolStrip; }
        }
        /// <summary>The status bar of the view.</summary>
        IControl IDeviceBaseView.StatusBar {
            get { return base.ChildStatusBar as IControl; }
        }
        #endregion
        /// <summary>
        /// The default constructor.
        /// </summary>
        /// <param name="oemDesign_">The reference to the structure of the device specific oem-plugin.</param>
        /// <param name="parentView_">The parent form as container.</param>
        /// <param name="plugin_">The  plugin(s) or stub.</param>
        internal DeviceBaseView(IOemDesign oemDesign_,
                                Form parentView_,
                                DeviceComponent plugin_)
            : base(oemDesign_, parentView_) {
            // This must come before InitInstance, because InitializeProperties and
            // CreateDeviceSpecificUiElements both read Plugin.
            _plugin = plugin_;

            InitInstance();
        }
        /// <summary>
        /// Properties first, then the device strips, then the F1 handler. The handler runs the help
        /// command of the menu strip created in the step before.
        /// </summary>
        private void InitInstance() {
            InitializeProperties();
            CreateDeviceSpecificUiElements();
            RegisterEventHandlerForHelpKey();
        }
        private void InitializeProperties() {
            // Set AutoScaleMode to Dpi
            AutoScaleMode = AutoScaleMode.Dpi;
            // Set the title which is set on component-level
            BaseTitle = Plugin.OemDataName;
            // The title of the view is the name of the device
            Text = BaseTitle;
            // The icon of the view is the icon of the OEM
            Icon = Plugin.OemDataIcon;

            // Enable key preview to receive key input
            KeyPreview = true;
        }
        private void CreateDeviceSpecificUiElements() {
            ChildMenuBar = new DeviceMenuStrip(Plugin);
            ChildToolBar = new DeviceToolStrip();
            ChildStatusBar = new DeviceStatusStrip();
        }
        private void RegisterEventHandlerForHelpKey() {
            KeyUp += OnRaiseHelpContent;
        }
        /// <summary>
        /// Create the view instance by the sub-classes.
        /// </summary>
        protected override void CreateInstance() {
            // The base call must run first. The setup steps below remove and dispose the header,
            // workspace and footer already held by the base, and then reuse GridLayout.
            base.CreateInstance();

            SetupHeaderContainer();
            SetupWorkspaceContainer();
            SetupFooterContainer();
        }
        private void SetupHeaderContainer() {
            // The null check makes a repeated CreateInstance keep the device header instead of
            // building and placing a new one.
            if (_headerContainer == null) {
                CreateHeaderContainer();
                InitializeHeaderContainer();
                IntegrateHeaderContainer();
            }
        }
        private void CreateHeaderContainer() {
            _headerContainer = new DeviceHeader();
        }
        private void InitializeHeaderContainer() {
            // Prevent resize of the widget in the tablelayoutpanel
            _headerContainer.AutoSize = true;
        }
        private void IntegrateHeaderContainer() {
            // The placeholder from the base is taken out of the grid and disposed before the
            // device header takes row 0 of column 0. Workspace and footer follow the same steps
            // for rows 1 and 2.
            GridLayout.Controls.Remove(HeaderContainer);
            HeaderContainer.Dispose();
            HeaderContainer = _headerContainer;
            GridLayout.Controls.Add(HeaderContainer, 0, 0);
        }
        private void SetupWorkspaceContainer() {
            if (_workspaceContainer == null) {
                CreateWorkspaceContainer();
                InitializeWorkspaceContainer();
                IntegrateWorkspaceContainer();
            }
        }
        private void CreateWorkspaceContainer() {
            _workspaceContainer = new DeviceWorkspace();
        }
        private void InitializeWorkspaceContainer() {
            // Prevent resize of the widget in the tablelayoutpanel
            _workspaceContainer.AutoSize = true;
        }
        private void IntegrateWorkspaceContainer() {
            GridLayout.Controls.Remove(WorkspaceContainer);
            WorkspaceContainer.Dispose();
            WorkspaceContainer = null;
            WorkspaceContainer = _workspaceContainer;
            GridLayout.Controls.Add(WorkspaceContainer, 0, 1);
        }
        private void SetupFooterContainer() {
            if (_footerContainer == null) {
                CreateFooterContainer();
                InitializeFooterContainer();
                IntegrateFooterContainer();
            }
        }
        private void CreateFooterContainer() {
            _footerContainer = new DeviceFooter();
        }
        private void InitializeFooterContainer() {
            // Prevent resize of the widget in the tablelayoutpanel
            _footerContainer.AutoSize = true;
        }
        private void IntegrateFooterContainer() {
            GridLayout.Controls.Remove(FooterContainer);
            FooterContainer.Dispose();
            FooterContainer = _footerContainer;
            GridLayout.Controls.Add(FooterContainer, 0, 2);
        }
        
        /// <summary>
        /// This function is executed directly after the view is shown to ensure that all 
        /// elements are drawn at their final size.
        /// </summary>
        /// <param name="sender_">The object sender_ who raises the connected event.</param>
        /// <param name="evArgs_">The arguments / parameter object of the event.</param>
        protected override void CreateOnShownView(object sender_,
                                                  EventArgs evArgs_) {
            // Base class logic at first!
            base.CreateOnShownView(sender_, evArgs_);
            // set focus on navigator
            IDeviceBaseView view = this as IDeviceBaseView;
            // Clicking General here selects the first navigator page only after all elements have
            // their final size. This relies on CreateInstance having placed the device workspace.
            view.Workspace.Navigator.General.PerformClick();
        }
        
        /// <summary>
        /// F1 goes through the menu's help command rather than opening help directly, so the
        /// presenter's Executing handler still fills in the file and jump address. It fires on key
        /// release, once per release.
        /// </summary>
        private void OnRaiseHelpContent(object sender_,
                                         KeyEventArgs evArgs_) {
            // The user wants to show the help file
            if (evArgs_.KeyCode.Equals(Keys.F1)) {
                IDeviceBaseView me = this;
                me.MenuBar.HelpContent.Command.Execute();
            }
        }
    }
}
