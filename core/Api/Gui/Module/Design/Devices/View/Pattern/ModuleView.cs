/*
 * Builds the module device view by overriding the base factory hooks to create a module menu
 * strip, tool strip, footer and workspace, then exposes them through module interfaces. A
 * multi-configuring action can be triggered from a menu item, a tool strip button or a footer
 * button, and all three route to one event. Command keys are matched first against the footer's
 * action keys, then against function keys, then handed to the base handler. A logical device
 * selector is created lazily, inserted into the header's inner container on demand, and discarded
 * when cleared.
 */
namespace Taldetec.Api.Gui.Module.Design.Devices.View.Pattern
{
    public class ModuleView : Taldetec.Api.Gui.Common.Design.Devices.View.Pattern.CommonViewBase, Taldetec.Api.Gui.Module.Design.Devices.View.Pattern.IModuleView, Taldetec.Api.Gui.Common.Design.Devices.View.Pattern.Interfaces.IView, Taldetec.Api.Gui.Design.Common.View.Pattern.Interfaces.IDeviceView, Taldetec.Api.Gui.Design.Base.View.Pattern.Interfaces.IBaseView, Taldetec.Api.Gui.Design.Base.Common.Interfaces.IDesign, Taldetec.Api.Gui.Common.Design.Base.View.Properties.IPropertyActionSummary, Taldetec.Api.Gui.Design.Base.View.Properties.IPropertyViewClosing, Taldetec.Api.Gui.Design.Base.View.Properties.IPropertyActionReadOut, Taldetec.Api.Gui.Design.Base.View.Properties.IPropertyActionConfiguring, Taldetec.Api.Gui.Design.Base.View.Properties.IPropertyActionMultiConfiguring, Taldetec.Api.Gui.Design.Base.View.Properties.IPropertyActionResetErrorStatus, Taldetec.Api.Gui.Design.Base.View.Properties.IPropertyActionConfigureDefaultParameters, Taldetec.Api.Gui.Design.Base.View.Properties.IPropertyActionSendInstallationTelegrams, Taldetec.Api.Gui.Design.Base.View.Properties.IPropertyHelpSummary, Taldetec.Api.Gui.Design.Base.View.Properties.IPropertyHelpContent, Taldetec.Api.Gui.Design.Base.View.Properties.IPropertyHelpIndex, Taldetec.Api.Gui.Design.Base.View.Properties.IPropertyHelpSearch
    {
        /// <summary>
        /// Null until SetupLogicalDevice runs and again after ClearLogicalDevice. LogicalDevice
        /// returns this field as it stands, so callers must expect null.
        /// </summary>
        private Taldetec.Api.Gui.Design.Common.View.Controls.LogicalDeviceSelection.LogicalDevices _logicalDevices = null;

        /// <summary>
        /// Raised with this view as sender, whichever of the three multi-configuring controls was
        /// clicked.
        /// </summary>
        public event System.EventHandler<System.EventArgs> ActionMultiConfiguring;

        /// <summary>
        /// The menu strip, tool strip and footer accessors use as-casts and yield null if the
        /// base-held object is not the module type. The Create overrides below assign module types.
        /// </summary>
        public Taldetec.Api.Gui.Module.Design.Devices.View.Components.MenuStrip.IModuleMenuStrip ModuleMenuStrip
        {
            get
            {
                return this.MenuStrip as Taldetec.Api.Gui.Module.Design.Devices.View.Components.MenuStrip.IModuleMenuStrip;
            }
        }

        public Taldetec.Api.Gui.Module.Design.Devices.View.Components.ToolStrip.IModuleToolStrip ModuleToolStrip
        {
            get
            {
                return this.ToolStrip as Taldetec.Api.Gui.Module.Design.Devices.View.Components.ToolStrip.IModuleToolStrip;
            }
        }

        public Taldetec.Api.Gui.Module.Design.Devices.View.Components.Footer.IModuleFooter ModuleFooter
        {
            get
            {
                return this._footer as Taldetec.Api.Gui.Module.Design.Devices.View.Components.Footer.IModuleFooter;
            }
        }

        public Taldetec.Api.Gui.Module.Design.Devices.View.Components.Workspace.IModuleWorkspace ModuleWorkspace
        {
            get
            {
                // A direct cast: a workspace of another type throws InvalidCastException instead
                // of yielding null as the other accessors do.
                return (Taldetec.Api.Gui.Module.Design.Devices.View.Components.Workspace.IModuleWorkspace)this._workspace;
            }
        }

        /// <summary>
        /// Protected, so the view is only created through a subclass such as LoadView.
        /// </summary>
        protected ModuleView(System.Windows.Forms.Form mainForm_) : base(mainForm_)
        {
        }

        protected override void CreateMenuStrip(Taldetec.Api.Oem.IOemDesign design_, Taldetec.Api.Plugins.DeviceComponent plugin_)
        {
            this.MenuStrip = new Taldetec.Api.Gui.Module.Design.Devices.View.Components.MenuStrip.ModuleMenuStrip(design_, plugin_);
        }

        protected override void CreateToolStrip(Taldetec.Api.Oem.IOemDesign design_, Taldetec.Api.Plugins.DeviceComponent plugin_)
        {
            this.ToolStrip = new Taldetec.Api.Gui.Module.Design.Devices.View.Components.ToolStrip.ModuleToolStrip(design_, plugin_);
        }

        protected override void CreateFooter(Taldetec.Api.Oem.IOemDesign footerDesign_)
        {
            this._footer = new Taldetec.Api.Gui.Module.Design.Devices.View.Components.Footer.ModuleFooter(footerDesign_);
        }

        protected override void CreateWorkspace(Taldetec.Api.Oem.IOemDesign design_)
        {
            this._workspace = new Taldetec.Api.Gui.Module.Design.Devices.View.Components.Workspace.ModuleWorkspace(design_);
        }

        /// <summary>
        /// Dereferences the module accessors, so the strips and footer must be the module types
        /// created below. With any other type the as-cast yields null and the subscription throws.
        /// </summary>
        protected override void SetupAdditionalHandlers()
        {
            this.ModuleMenuStrip.MenuItemMultiConfiguring.Click += InvokeActionMultiConfiguring;
            this.ModuleToolStrip.ButtonMultiConfiguring.Click += InvokeActionMultiConfiguring;
            this.ModuleFooter.ButtonMultiConfiguring.Click += InvokeActionMultiConfiguring;
        }

        /// <summary>
        /// Copies the event to a local before the null test, so a handler removed between the test
        /// and the call cannot cause a null invocation. The clicked control is replaced by this
        /// view as sender.
        /// </summary>
        private void InvokeActionMultiConfiguring(object sender_, System.EventArgs evArgs_)
        {
            System.EventHandler<System.EventArgs> eventHandler = ActionMultiConfiguring;
            if (eventHandler != null)
                eventHandler(this, evArgs_);
        }

        /// <summary>
        /// KeyCode strips modifier bits from keyData_, so Ctrl+F5 and F5 both match an F5 action
        /// key. A match clicks the footer button and returns true to stop further processing.
        /// Otherwise TryFuncKeys is tried, and the base handler runs only if it returns false.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg_, System.Windows.Forms.Keys keyData_)
        {
            System.Windows.Forms.KeyEventArgs keyEventArgs = new System.Windows.Forms.KeyEventArgs(keyData_);

            System.Collections.Generic.Dictionary<System.Windows.Forms.Keys, System.Windows.Forms.Button> actionKeys = base.Footer.GetActionKeyCodesWithBtn();
            if (actionKeys.ContainsKey(keyEventArgs.KeyCode))
            {
                actionKeys[keyEventArgs.KeyCode].PerformClick();
                return true;
            }

            return TryFuncKeys(keyEventArgs) || base.ProcessCmdKey(ref msg_, keyData_);
        }

        public Taldetec.Api.Gui.Design.Base.Common.Interfaces.ILogicalDevices LogicalDevice
        {
            get
            {
                return _logicalDevices;
            }
        }

       
        /// <summary>
        /// Repeated calls are idempotent: the selector is created once and its panel is added only
        /// if the container does not already hold it.
        /// </summary>
        public void SetupLogicalDevice()
        {
            if (_logicalDevices == null)
            {
                // The colour passed to the selector is this view's BackColor, unless the header is
                // a DeviceHeader, in which case the header's BackColor is used.
                System.Drawing.Color foreColor = this.BackColor;
                if (this.Header is Taldetec.Api.Gui.Design.Common.View.Components.Header.DeviceHeader)
                {
                    Taldetec.Api.Gui.Design.Common.View.Components.Header.DeviceHeader deviceHeader = this.Header as Taldetec.Api.Gui.Design.Common.View.Components.Header.DeviceHeader;
                    foreColor = deviceHeader.BackColor;

                }
                _logicalDevices = new Taldetec.Api.Gui.Design.Common.View.Controls.LogicalDeviceSelection.LogicalDevices(base.Design, foreColor);
            }

            // If the header's inner container is not a SimplePanelContainer, the selector is still
            // created but nothing is shown.
            Taldetec.Api.Gui.Design.Common.View.Container.SimplePanelContainer.SimplePanelContainer simpleContainer = this.Header.InnerContainer as Taldetec.Api.Gui.Design.Common.View.Container.SimplePanelContainer.SimplePanelContainer;
            if (simpleContainer != null)
            {
                if (!simpleContainer.Controls.Contains(_logicalDevices.PanelControl))
                {
                    simpleContainer.Controls.Add(_logicalDevices.PanelControl);

                    Taldetec.Api.Gui.Design.Common.View.Controls.PictureBoxItems.HeaderRadioState.HeaderRadioState radioState = this.Header.RadioState as Taldetec.Api.Gui.Design.Common.View.Controls.PictureBoxItems.HeaderRadioState.HeaderRadioState;
                    if (radioState != null)
                    {
                        if (simpleContainer.Controls.Contains(radioState))
                        {
                            // Index Count lies past the last slot. WinForms clamps it to Count-1,
                            // which moves the radio state icon to the last position after the new
                            // panel.
                            simpleContainer.Controls.SetChildIndex(radioState, simpleContainer.Controls.Count);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing before setup. Otherwise it removes the panel if present, empties the
        /// selector's device list and drops the instance, so the next SetupLogicalDevice builds a
        /// fresh one with the current header colour.
        /// </summary>
        public void ClearLogicalDevice()
        {
            if (_logicalDevices == null)
                return;

            Taldetec.Api.Gui.Design.Common.View.Container.SimplePanelContainer.SimplePanelContainer  simpleContainer = this.Header.InnerContainer as Taldetec.Api.Gui.Design.Common.View.Container.SimplePanelContainer.SimplePanelContainer;
            if (simpleContainer != null)
            {
                if (simpleContainer.Controls.Contains(_logicalDevices.PanelControl))
                {
                    simpleContainer.Controls.Remove(_logicalDevices.PanelControl);
                }
            }

            _logicalDevices.SetDevices(null);
            _logicalDevices = null;
        }
    }
}
