/*
 * Builds the heat device window on top of DeviceBaseView. CreateInstance swaps the base header,
 * workspace and footer for heat-specific containers at GridLayout positions (0,0), (0,1) and
 * (0,2). The load step runs PreCreateControls, and the shown step runs PostCreateControls, on each
 * IContainer child before the window is made visible. Read and parameter commands assigned through
 * IHeatDeviceCommands are bound to the menu bar, toolbar and footer items and subscribed to
 * Executing, whose handler marks the read command as current for CommandExecFinished to finish.
 * Menu texts are set at construction and refreshed on every language change until the view is
 * disposed.
 */
using Taldetec.Api;
using Taldetec.Api.Gui.Design.Base.View.Controls.LogicalDeviceSelection;
using Taldetec.Presentation.Commands.Interfaces;
using Taldetec.Presentation.Common.Commands.Interfaces;
using Taldetec.Presentation.Common.Container.Interfaces;
using Taldetec.Presentation.Common.Controls.MenuBarItems.Interfaces;
using Taldetec.Presentation.Common.Interfaces;
using Taldetec.Presentation.Devices.Commands;
using Taldetec.Presentation.Devices.Commands.Base;
using Taldetec.Presentation.Devices.Container.Interfaces;
using Taldetec.Presentation.Devices.Controls;
using Taldetec.Presentation.Devices.heat.Container;
using Taldetec.Presentation.Devices.heat.Container.Interfaces;
using Taldetec.Presentation.Devices.heat.Localization.Summary;
using Taldetec.Presentation.Devices.heat.Localization.Summary.Interfaces;
using Taldetec.Presentation.Devices.heat.Pattern.View.Interfaces;
using Taldetec.Presentation.Devices.Pattern.View;
using Taldetec.Presentation.Devices.Pattern.View.Interfaces;
using Taldetec.Presentation.Localization.Summary;
using Taldetec.Presentation.Oem;
using Taldetec.Presentation.Oem.Interfaces;
using Taldetec.Presentation.Oem.Interfaces.Properties;
using Taldetec.Presentation.Interfaces.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using IContainer = Taldetec.Presentation.Common.Interfaces.IContainer;

namespace Taldetec.Presentation.Devices.heat.Pattern.View
{
    internal sealed class HeatView : DeviceBaseView, IHeatView
    {
        #region Field

        /// <summary>
        /// Heat-specific containers; each is created once and swapped into GridLayout in place of
        /// the base container, after which HeaderContainer, WorkspaceContainer and FooterContainer
        /// refer to them.
        /// </summary>
        private HeatHeader _headerContainer;
        private HeatWorkspace _workspaceContainer;
        private HeatFooter _footerContainer;

        /// <summary>
        /// Commands bound to the read and parameter controls; the setters keep their Executing
        /// subscriptions in step with these fields.
        /// </summary>
        private IDeviceCommand _readDeviceCommand;
        private ICommonCommand _paramDeviceCommand;
        /// <summary>
        /// Set when a command starts executing, and cleared by CommandExecFinished after it calls
        /// FinishedAsyncExec on it.
        /// </summary>
        private IDeviceCommand _currentCommand;

        /// <summary>
        /// Source of the menu texts; created in InitializeTranslation, which must run before
        /// OnLanguageChanged reads it.
        /// </summary>
        private IMenuStripSummary _translated = null;

        private int _nr;
        /// <summary>
        /// Shared by all HeatView instances and incremented in each CreateInstance; _nr keeps the
        /// value reached at that moment, so the third view created gets 3.
        /// </summary>
        private static int _count = 0;
        #endregion

        #region IHeatView Members

        IHeatHeader IHeatView.Header
        {
            // Returns null whenever HeaderContainer is not an IHeatHeader, which is why the
            // channel properties check for null.
            get { return HeaderContainer as IHeatHeader; }
        }

        IHeatWorkspace IHeatView.Workspace
        {
            get { return WorkspaceContainer as IHeatWorkspace; }
        }

        IDeviceFooter IHeatView.Footer
        {
            get { return FooterContainer as IDeviceFooter; }
        }

        /// <summary>
        /// Yields -1 when there is no header or its LogicalDevice is not a LogicalDevicesBase;
        /// otherwise it yields that device's selected channel index.
        /// </summary>
        int IHeatView.SelectedChannelIdx
        {
            get
            {
                int result = -1;

                // The cast is needed because Header is implemented explicitly and is reachable
                // only through IHeatView.
                IHeatView that = (IHeatView)this;
                if (that.Header != null)
                {
                    LogicalDevicesBase ld = that.Header.LogicalDevice as LogicalDevicesBase;

                    if (ld != null)
                    {
                        result = ld.SelectedChannelIndex;
                    }
                }

                return result;
            }
        }

        string IHeatView.SelectedChannelName
        {
            get
            {
                // Falls back to an empty string under the same conditions in which
                // SelectedChannelIdx gives -1.
                string result = string.Empty;

                IHeatView that = (IHeatView)this;
                if (that.Header != null)
                {
                    LogicalDevicesBase ld = that.Header.LogicalDevice as LogicalDevicesBase;

                    if (ld != null)
                    {
                        result = ld.SelectedChannelName;
                    }
                }

                return result;
            }
        }

        IDeviceCommand IHeatDeviceCommands.ReadDeviceCommand
        {
            get{ return _readDeviceCommand; }
            set
            {
                // Detaches the old command first, so it no longer triggers
                // OnExecutingDeviceCommand once replaced; assigning the same command again leaves
                // a single subscription.
                if (_readDeviceCommand != null)
                {
                    _readDeviceCommand.Executing -= OnExecutingDeviceCommand;
                }

                _readDeviceCommand = value;


                // A null value only removes the old subscription; control bindings made for the
                // previous command stay as they were.
                if (_readDeviceCommand != null)
                {
                    _readDeviceCommand.Executing += new EventHandler<CancelEventArgs>(OnExecutingDeviceCommand);

                    IHeatView that = (IHeatView)this;
                    AddControlsToReadCommand(that);
                }
            }
        }

        /// <summary>
        /// Points the menu, toolbar and footer read items at the command, and registers both the
        /// read and the parameter items of the menu bar and toolbar with it; footer items are bound
        /// but not registered.
        /// </summary>
        private void AddControlsToReadCommand(IHeatView that_)
        {
            if (_readDeviceCommand != null)
            {
                ((ICommonMenuItemBase)that_.MenuBar.ReadDevice).Command = _readDeviceCommand;
                that_.ToolBar.ReadDevice.Command = _readDeviceCommand;

                that_.Footer.ReadDevice.Command = _readDeviceCommand;

                _readDeviceCommand.Add(that_.MenuBar.ReadDevice);
                _readDeviceCommand.Add(that_.ToolBar.ReadDevice);
                _readDeviceCommand.Add(that_.MenuBar.ParamDevice);
                _readDeviceCommand.Add(that_.ToolBar.ParamDevice);
                
            }
            else
            {
                that_.MenuBar.ReadDevice.Enabled = false;
                that_.ToolBar.ReadDevice.Enabled = false;
                that_.Footer.ReadDevice.Enabled = false;
            }
        }

        /// <summary>
        /// Same pattern as ReadDeviceCommand: unsubscribe the old command, store the new one, and
        /// bind controls only when it is not null.
        /// </summary>
        ICommonCommand IHeatDeviceCommands.ParamDeviceCommand
        {
            get { return _paramDeviceCommand; }
            set
            {
                if (_paramDeviceCommand != null)
                {
                    _paramDeviceCommand.Executing -= OnExecutingDeviceCommand;
                }

                _paramDeviceCommand = value;

                if (_paramDeviceCommand != null)
                {
                    _paramDeviceCommand.Executing += new EventHandler<CancelEventArgs>(OnExecutingDeviceCommand);

                    IHeatView that = (IHeatView)this;
                    AddControlsToParamDeviceCommand(that);
                }
            }
        }

        /// <summary>
        /// Mirror of AddControlsToReadCommand for the parameter command; it registers the same four
        /// menu and toolbar items.
        /// </summary>
        private void AddControlsToParamDeviceCommand(IHeatView that_)
        {
            if (_paramDeviceCommand != null)
            {
                ((ICommonMenuItemBase)that_.MenuBar.ParamDevice).Command = _paramDeviceCommand;
                that_.ToolBar.ParamDevice.Command = _paramDeviceCommand;

                that_.Footer.ParamDevice.Command = _paramDeviceCommand;

                _paramDeviceCommand.Add(that_.MenuBar.ReadDevice);
                _paramDeviceCommand.Add(that_.ToolBar.ReadDevice);
                _paramDeviceCommand.Add(that_.MenuBar.ParamDevice);
                _paramDeviceCommand.Add(that_.ToolBar.ParamDevice);
            }
            else
            {
                that_.MenuBar.ParamDevice.Enabled = false;
                that_.ToolBar.ParamDevice.Enabled = false;
                that_.Footer.ParamDevice.Enabled = false;
            }
        }

        #endregion

        #region IHeatView Factory

        /// <summary>
        /// The base receives the design from OemDesign, the parent form and the plugin;
        /// heat-specific setup follows in InitInstance.
        /// </summary>
        internal HeatView(Form parentView_, Taldetec.Api.Plugins.DeviceComponent plugin_)
            :
            base(OemDesign.AppDesign, parentView_, plugin_)
        {
            InitInstance();
        }

        private void InitInstance()
        {
            InitializeProperties();
            // Order matters: InitializeTranslation creates _translated, which the immediate
            // OnLanguageChanged call dereferences, so menu texts are set before any language
            // change occurs.
            InitializeTranslation();

            OnLanguageChanged(this, EventArgs.Empty);
        }

        private void InitializeProperties()
        {
            // Scales the form by display DPI.
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
        }

        protected override void CreateInstance()
        {
            _nr = _count = _count + 1;
            // Hidden while the containers are replaced; CreateOnShownView makes it visible again
            // after the containers' post-create step.
            Visible = false;

            // The setup calls below dispose HeaderContainer, WorkspaceContainer and
            // FooterContainer without a null check, so they rely on the state left by this base
            // call.
            base.CreateInstance();

            SetupHeaderContainer();
            SetupWorkspaceContainer();
            SetupFooterContainer();
        }

        protected override void CreateOnLoadView(object sender_, EventArgs evArgs_)
        {
            base.CreateOnLoadView(sender_, evArgs_);

            // Runs after the base load handling, on every IContainer placed in GridLayout.
            RunPreCreateToControls();
        }

        protected override void CreateOnShownView(object sender_, EventArgs evArgs_)
        {
            base.CreateOnShownView(sender_, evArgs_);

            // Reaches the navigator, header and footer through the IHeatView properties, which
            // return null if the heat containers are not installed.
            InitControlsAfterCreate();

            RunPostCreateToControls();

            // Shown only after the post-create work finishes, undoing the hide from
            // CreateInstance.
            Visible = true;
        }

        private void RunPreCreateToControls()
        {
            // Only direct children of GridLayout are visited; those not implementing the common
            // IContainer are skipped.
            foreach (Control control in GridLayout.Controls)
            {
                IContainer container = control as IContainer;
                if (container != null)
                {
                    container.PreCreateControls();
                }
            }
        }

        private void RunPostCreateToControls()
        {
            foreach (Control control in GridLayout.Controls)
            {
                IContainer container = control as IContainer;
                if (container != null)
                {
                    container.PostCreateControls();
                }
            }
        }

        private void SetupHeaderContainer()
        {
            // set global header
            if (_headerContainer == null)
            {
                // Created only once; later calls leave the installed header in place.
                _headerContainer = new HeatHeader();
                _headerContainer.AutoSize = true;
                IntegrateHeaderContainer();
            }
        }

        /// <summary>
        /// Removes the base header from GridLayout, disposes it and adds the heat header at (0, 0);
        /// Dispose is called without a null check, so HeaderContainer must already be set.
        /// </summary>
        private void IntegrateHeaderContainer()
        {
            // replace instance into parent container
            GridLayout.Controls.Remove(HeaderContainer);
            HeaderContainer.Dispose();
            HeaderContainer = _headerContainer;
            GridLayout.Controls.Add(HeaderContainer, 0, 0);
        }

        private void SetupWorkspaceContainer()
        {
            // set structure for workspace
            if (_workspaceContainer == null)
            {
                // Unlike the header and footer, the workspace is given a reference to this view
                // and has AutoScroll off.
                _workspaceContainer = new HeatWorkspace(this);
                _workspaceContainer.AutoSize = true;
                _workspaceContainer.AutoScroll = false;
                IntegrateWorkspaceContainer();
            }
        }

        private void IntegrateWorkspaceContainer()
        {
            // replace instance into parent container
            GridLayout.Controls.Remove(WorkspaceContainer);
            WorkspaceContainer.Dispose();
            WorkspaceContainer = null;
            WorkspaceContainer = _workspaceContainer;
            // The workspace goes between header and footer, at (0, 1).
            GridLayout.Controls.Add(WorkspaceContainer, 0, 1);
        }

        private void SetupFooterContainer()
        {
            // set global footer
            if (_footerContainer == null)
            {
                _footerContainer = new HeatFooter();
                _footerContainer.AutoSize = true;
                IntegrateFooterContainer();
            }
        }

        private void IntegrateFooterContainer()
        {
            // replace instance into parent container
            GridLayout.Controls.Remove(FooterContainer);
            FooterContainer.Dispose();
            FooterContainer = _footerContainer;
            // The footer goes at (0, 2); ProcessCmdKey later asks FooterContainer for its shortcut
            // keys.
            GridLayout.Controls.Add(FooterContainer, 0, 2);
        }

        private void InitControlsAfterCreate()
        {
            IHeatView that = (IHeatView)this;
            // Shows the plugin's OEM image in the navigator, disables the header's radio settings
            // and wires the footer close button to a CloseViewCommand for this view.
            that.Workspace.Navigator.DevicePicture.Image = Plugin.OemDataImage;
            that.Header.RadioSettings.Status = RadioSettingsStates.Disabled;
            ICommonCommand closeView = new CloseViewCommand(this);
            that.Footer.CloseView.Command = closeView;
        }

        protected override bool ProcessCmdKey(ref Message msg_, Keys keyData_)
        {
            // KeyCode strips the modifier bits, so both Ctrl+F5 and F5 match an F5 entry in the
            // footer's map.
            KeyEventArgs keys = new KeyEventArgs(keyData_);
            Dictionary<Keys, Button> actions = FooterContainer.GetActionKeyCodesWithBtn();
            if (actions.ContainsKey(keys.KeyCode))
            {
                // trigger the button click
                actions[keys.KeyCode].PerformClick();
                // Returning true marks the key as handled, so it is not passed on to
                // base.ProcessCmdKey.
                return true;
            }
            return base.ProcessCmdKey(ref msg_, keyData_);
        }

        private void OnExecutingDeviceCommand(object sender_, CancelEventArgs evArgs_)
        {
            // Both command setters subscribe this handler, and it stores _readDeviceCommand as the
            // command in progress.
            _currentCommand = _readDeviceCommand;
        }

        public void CommandExecFinished()
        {
            // Does nothing when no command is pending; clearing the field afterwards makes a
            // second call do nothing.
            if (_currentCommand != null)
            {
                _currentCommand.FinishedAsyncExec();
                _currentCommand = null;
            }
        }

        #endregion

        #region Multi lingual

        private void InitializeTranslation()
        {
            _translated = new MenuStripSummary();
            BaseProviderSummary.LanguageChanged += OnLanguageChanged;
            // LanguageChanged is reached through the type name, so it is static; removing the
            // handler on disposal stops the event from reaching a disposed view.
            Disposed += (s_, e_) => BaseProviderSummary.LanguageChanged -= OnLanguageChanged;
        }

        public void OnLanguageChanged(object sender_, EventArgs evArgs_)
        {
            IHeatView that = (IHeatView)this;

            // The plugin's OEM name fills the @1 placeholder in the help texts.
            string deviceName = base.Plugin.OemDataName;

            that.MenuBar.Action.Text = _translated.Action.Text;

            // Read and parameter captions drop the " (@1)" suffix, so a text such as "Read (@1)"
            // becomes "Read"; the help captions instead fill @1 with the device name.
            that.MenuBar.ReadDevice.Text = _translated.ReadDevice.Text.Replace(" (@1)", string.Empty);
            that.MenuBar.ParamDevice.Text = _translated.ParamDevice.Text.Replace(" (@1)", string.Empty);
            that.MenuBar.HelpContent.Text = _translated.HelpContentDevice.Text.Replace("@1", deviceName);
            that.MenuBar.HelpSearch.Text = _translated.HelpSearchDevice.Text.Replace("@1", deviceName);
        }

        #endregion
    }
}
