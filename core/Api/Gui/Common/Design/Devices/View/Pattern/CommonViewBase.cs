/*
 * Assembles a device view from a menu strip, a tool strip, a header, a footer and a workspace, all
 * made once in PreCreateControls. The abstract Create methods let the device family supply its own
 * strips, footer and workspace. SetupHandlers then routes every menu item, tool button and footer
 * button to one of the view's events, so presenters subscribe only to the view. PostCreateControls
 * passes the second phase on to the same components and relies on PreCreateControls having made
 * them first.
 */
using System;
using System.Windows.Forms;

using Taldetec.Api.Gui.Common.Design.Devices.View.Components.MenuStrips;
using Taldetec.Api.Gui.Common.Design.Devices.View.Components.ToolStrips;
using Taldetec.Api.Gui.Common.Design.Devices.View.Components.Workspace;
using Taldetec.Api.Gui.Design.Common.View.Components.Footer;
using Taldetec.Api.Gui.Design.Common.View.Components.Footer.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Components.Header;
using Taldetec.Api.Gui.Design.Common.View.Components.Header.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Pattern;
using Taldetec.Api.Oem;
using Taldetec.Api.Plugins;

namespace Taldetec.Api.Gui.Common.Design.Devices.View.Pattern
{
    /// <summary>
    /// Device view of the device families: header, workspace and footer, plus menu and tool strip
    /// merged into the main window. The family creates its own strips, footer and workspace; menu
    /// items, tool buttons and footer buttons raise the view's action and help events.
    /// </summary>
    public abstract class CommonViewBase : DeviceView
    {
        #region fields

        /// <summary>
        /// CreateFooter and CreateWorkspace must assign these fields, because SetupHandlers, the
        /// Controls.Add calls and both create phases use them without a null check.
        /// </summary>
        protected DeviceFooter _footer;
        protected SimpleWorkspace _workspace;

        /// <summary>
        /// The header is made by this class itself; the strips reach these fields only through the
        /// MenuStrip and ToolStrip setters.
        /// </summary>
        private DeviceHeader _header;
        private DeviceViewMenuStrip _menuStrip;
        private DeviceViewToolStrip _toolStrip;

        #endregion

        #region events

        public event EventHandler<FormClosingEventArgs> ViewClosing;
        public event EventHandler<FormClosedEventArgs> ViewClosed;
        public event EventHandler<EventArgs> ActionReadOut;
        public event EventHandler<EventArgs> ActionConfiguring;
        public event EventHandler<EventArgs> ActionResetErrorStatus;
        public event EventHandler<EventArgs> ActionConfigureDefaultParameters;
        public event EventHandler<EventArgs> ActionSendInstallationTelegrams;
        public event EventHandler<EventArgs> HelpContent;
        public event EventHandler<EventArgs> HelpIndex;
        public event EventHandler<EventArgs> HelpSearch;

        #endregion

        #region properties

        /// <summary>
        /// The setter casts to DeviceViewMenuStrip, so any other IDeviceViewMenuStrip
        /// implementation throws InvalidCastException. It also sets base.MenuStrip, so the base
        /// view works with the same instance.
        /// </summary>
        public new IDeviceViewMenuStrip MenuStrip
        {
            get { return _menuStrip; }
            protected set
            {
                _menuStrip = (DeviceViewMenuStrip)value;
                base.MenuStrip = _menuStrip;
            }
        }

        /// <summary>
        /// As with MenuStrip, the value must be a DeviceViewToolStrip, and the base ToolStrip is
        /// kept in step with the field.
        /// </summary>
        public new IDeviceViewToolStrip ToolStrip
        {
            get { return _toolStrip; }
            protected set
            {
                _toolStrip = (DeviceViewToolStrip)value;
                base.ToolStrip = _toolStrip;
            }
        }

        public IDeviceHeader Header { get { return _header; } }
        public IDeviceFooter Footer { get { return _footer; } }

        #endregion

        #region methods

        protected CommonViewBase(Form mainForm_)
            : base(mainForm_)
        {
            // The form's closing and closed events are passed on with their original arguments, so
            // a ViewClosing handler can still set Cancel.
            FormClosing += (sender_, evArgs_) => Raise(ViewClosing, evArgs_);
            FormClosed += (sender_, evArgs_) => Raise(ViewClosed, evArgs_);
        }

        /// <summary>
        /// CreateMenuStrip and CreateToolStrip must set the MenuStrip and ToolStrip properties;
        /// CreateFooter and CreateWorkspace must set _footer and _workspace.
        /// </summary>
        protected abstract void CreateMenuStrip(IOemDesign design_, DeviceComponent plugin_);
        protected abstract void CreateToolStrip(IOemDesign design_, DeviceComponent plugin_);
        protected abstract void CreateFooter(IOemDesign footerDesign_);
        protected abstract void CreateWorkspace(IOemDesign design_);

        /// <summary>
        /// Hook for the family to wire the controls it added.
        /// </summary>
        protected virtual void SetupAdditionalHandlers()
        {
        }

        /// <summary>
        /// The components are made when the view loads, once its plugin is known.
        /// </summary>
        public override void PreCreateControls(object sender_, EventArgs evArgs_)
        {
            base.PreCreateControls(sender_, evArgs_);

            // A non-null workspace means the components already exist, so a repeated
            // PreCreateControls only runs the base and adds nothing twice.
            if (_workspace != null)
                return;

            // Layout is suspended while the components are made and docked, so docking is computed
            // once at ResumeLayout.
            SuspendLayout();

            // The strips are made first because both receive Plugin, which is known only once the
            // view loads.
            CreateMenuStrip(Design, Plugin);
            CreateToolStrip(Design, Plugin);
            // Header and footer get designs of their own colors from OemSettings instead of the
            // view's Design.
            _header = new DeviceHeader(new OemDesign(OemSettings.TextColorHeader, OemSettings.FillColorHeader));
            CreateFooter(new OemDesign(OemSettings.TextColorStandard, OemSettings.FillColorFooter));
            CreateWorkspace(Design);

            // The menu strip and tool strip are added to Controls, while base.MenuStrip and
            // base.ToolStrip are set separately through the property setters.
            Controls.Add(_menuStrip);
            Controls.Add(_toolStrip);
            Controls.Add(_header);
            Controls.Add(_footer);
            Controls.Add(_workspace);
            // Docked last, so the workspace fills what header and footer leave.
            _workspace.BringToFront();

            // Handlers are wired only after every Create method has run, because SetupHandlers
            // reads buttons from the footer and both strips.
            SetupHandlers();
            SetupAdditionalHandlers();

            // Each component gets the same sender and arguments that the view received.
            _menuStrip.PreCreateControls(sender_, evArgs_);
            _toolStrip.PreCreateControls(sender_, evArgs_);
            _header.PreCreateControls(sender_, evArgs_);
            _footer.PreCreateControls(sender_, evArgs_);
            _workspace.PreCreateControls(sender_, evArgs_);

            ResumeLayout();
        }

        /// <summary>
        /// This method has no null guard, so it must run only after PreCreateControls has created
        /// the components.
        /// </summary>
        public override void PostCreateControls(object sender_, EventArgs evArgs_)
        {
            base.PostCreateControls(sender_, evArgs_);

            _menuStrip.PostCreateControls(sender_, evArgs_);
            _toolStrip.PostCreateControls(sender_, evArgs_);
            _header.PostCreateControls(sender_, evArgs_);
            _footer.PostCreateControls(sender_, evArgs_);
            _workspace.PostCreateControls(sender_, evArgs_);
        }

        private void SetupHandlers()
        {
            // Only read-out and configure have footer buttons; both raise the same events as the
            // matching menu items and tool buttons.
            _footer.ButtonReadOut.Click += (sender_, evArgs_) => Raise(ActionReadOut, evArgs_);
            _footer.ButtonConfiguring.Click += (sender_, evArgs_) => Raise(ActionConfiguring, evArgs_);

            _menuStrip.MenuItemReadOut.Click += (sender_, evArgs_) => Raise(ActionReadOut, evArgs_);
            _menuStrip.MenuItemConfiguring.Click += (sender_, evArgs_) => Raise(ActionConfiguring, evArgs_);
            _menuStrip.MenuItemResetErrorStatus.Click += (sender_, evArgs_) => Raise(ActionResetErrorStatus, evArgs_);
            _menuStrip.MenuItemConfigureDefaultParameters.Click += (sender_, evArgs_) => Raise(ActionConfigureDefaultParameters, evArgs_);
            _menuStrip.MenuItemSendInstallationTelegrams.Click += (sender_, evArgs_) => Raise(ActionSendInstallationTelegrams, evArgs_);
            _menuStrip.MenuItemHelpContent.Click += (sender_, evArgs_) => Raise(HelpContent, evArgs_);
            _menuStrip.MenuItemHelpIndex.Click += (sender_, evArgs_) => Raise(HelpIndex, evArgs_);
            _menuStrip.MenuItemHelpSearch.Click += (sender_, evArgs_) => Raise(HelpSearch, evArgs_);

            // All three sources raise the events with the view as sender, so subscribers cannot
            // tell which control was clicked.
            _toolStrip.ButtonReadOut.Click += (sender_, evArgs_) => Raise(ActionReadOut, evArgs_);
            _toolStrip.ButtonConfiguring.Click += (sender_, evArgs_) => Raise(ActionConfiguring, evArgs_);
            _toolStrip.ButtonResetErrorStatus.Click += (sender_, evArgs_) => Raise(ActionResetErrorStatus, evArgs_);
            _toolStrip.ButtonConfigureDefaultParameters.Click += (sender_, evArgs_) => Raise(ActionConfigureDefaultParameters, evArgs_);
            _toolStrip.ButtonSendInstallationTelegrams.Click += (sender_, evArgs_) => Raise(ActionSendInstallationTelegrams, evArgs_);
        }

        private void Raise<T>(EventHandler<T> handler_, T evArgs_) where T : EventArgs
        {
            // The event's delegate arrives as a parameter, so the null check and the call use the
            // same value; with no subscribers, nothing happens.
            if (handler_ != null) handler_(this, evArgs_);
        }

        /// <summary>
        /// Function keys of the view that no footer button takes: F1 opens the device help.
        /// </summary>
        protected bool TryFuncKeys(KeyEventArgs evKey_)
        {
            // Returning true tells the caller that the key was handled; any key other than F1
            // returns false and is left to the caller.
            if (evKey_.KeyCode == Keys.F1)
            {
                Raise(HelpContent, EventArgs.Empty);
                return true;
            }
            return false;
        }

        #endregion
    }
}
