/*
 * Specializes the common device view for water devices by supplying water menu strip, tool strip,
 * footer and workspace through the base class's Create overrides. Clicks on the
 * multi-configuration item in the menu strip, the tool strip and the footer are merged into the
 * single ActionMultiConfiguring event. Keys that the footer maps to buttons are turned into button
 * clicks before any other key handling. The explicit IView members forward to the base members, so
 * callers using the interfaces get the same objects and event subscriptions as the base class.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Taldetec.Api.Gui.Common.Design.Devices.View.Pattern;
using Taldetec.Api.Gui.Common.Design.Devices.View.Pattern.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Properties;
using Taldetec.Api.Gui.Design.Common.View.Components.Footer.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Components.Header.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Pattern.Interfaces;
using Taldetec.Api.Gui.Water.Design.Devices.View.Components.Footer;
using Taldetec.Api.Gui.Water.Design.Devices.View.Components.MenuStrip;
using Taldetec.Api.Gui.Water.Design.Devices.View.Components.ToolStrip;
using Taldetec.Api.Gui.Water.Design.Devices.View.Components.Workspace;
using Taldetec.Api.Gui.Design.Common.View.Components.Header;
using Taldetec.Api.Oem;
using Taldetec.Api.Gui.Common.Design.Devices.View.Components.MenuStrips;
using Taldetec.Api.Gui.Common.Design.Devices.View.Components.ToolStrips;
using Taldetec.Api.Plugins;


namespace Taldetec.Api.Gui.Water.Design.Devices.View.Pattern
{
    public class WaterView : CommonViewBase, IWaterView
    {
        /// <summary>
        /// Raised with this view as sender whichever of the three controls was clicked; the click's
        /// EventArgs are passed on unchanged.
        /// </summary>
        public event EventHandler<EventArgs> ActionMultiConfiguring;

        /// <summary>
        /// These three use as, so they return null if the base member is not a water component;
        /// WaterWorkspace uses a direct cast and throws InvalidCastException instead.
        /// </summary>
        public IWaterMenuStrip WaterMenuStrip { get { return MenuStrip as IWaterMenuStrip; } }
        public IWaterToolStrip WaterToolStrip { get { return ToolStrip as IWaterToolStrip; } }
        public IWaterFooter WaterFooter { get { return _footer as IWaterFooter; } }
        public IWaterWorkspace WaterWorkspace { get { return (IWaterWorkspace)_workspace; } }

        /// <summary>
        /// Protected, so the view is only created through a subclass such as LoadView.
        /// </summary>
        protected WaterView(Form mainForm_)
            : base(mainForm_)
        {
            InitInstance();
        }

        private void InitInstance()
        {
        }


        #region Components

        /// <summary>
        /// Each Create override stores its water component in the base member that the typed Water
        /// properties above read back.
        /// </summary>
        protected override void CreateMenuStrip(IOemDesign design_, DeviceComponent plugin_)
        {
            MenuStrip = new WaterMenuStrip(design_, plugin_);
        }

        protected override void CreateToolStrip(IOemDesign design_, DeviceComponent plugin_)
        {
            ToolStrip = new WaterToolStrip(design_, plugin_);
        }

        protected override void CreateFooter(IOemDesign footerDesign_)
        {
            _footer = new WaterFooter(footerDesign_);
        }

        protected override void CreateWorkspace(IOemDesign design_)
        {
            _workspace = new WaterWorkspace(design_);
        }
        #endregion Components

        #region Handlers

        /// <summary>
        /// Reads the Water properties, so the Create overrides must have assigned the components
        /// first, otherwise the casts yield null and the subscription throws
        /// NullReferenceException.
        /// </summary>
        protected override void SetupAdditionalHandlers()
        {
            WaterMenuStrip.MenuItemMultiConfiguring.Click += InvokeActionMultiConfiguring;
            WaterToolStrip.ButtonMultiConfiguring.Click   += InvokeActionMultiConfiguring;
            WaterFooter.ButtonMultiConfiguring.Click      += InvokeActionMultiConfiguring;
        }

        private void InvokeActionMultiConfiguring(object sender_, EventArgs evArgs_)
        {
            // Copying the delegate to a local keeps the null check and the call on the same value,
            // even if a handler is removed in between.
            var action = ActionMultiConfiguring;
            if (action != null)
            {
                action(this, evArgs_);
            }
        }

        #endregion Handlers

        #region Processing

        protected override bool ProcessCmdKey(ref Message msg_, Keys keyData_)
        {
            // KeyCode drops the modifier flags from keyData, so Ctrl+F5 gives F5 and matches a
            // footer key bound to F5 whatever modifiers are held.
            var evKey                            = new KeyEventArgs(keyData_);
            Dictionary<Keys, Button> actionKeys  = Footer.GetActionKeyCodesWithBtn();

            if (actionKeys.ContainsKey(evKey.KeyCode))
            {
                actionKeys[evKey.KeyCode].PerformClick();
                // Returning true marks the key as handled, so it is not processed any further.
                return true;
            }

            // Short-circuits: the base key handling runs only when TryFuncKeys does not handle the
            // key.
            return TryFuncKeys(evKey) || base.ProcessCmdKey(ref msg_, keyData_);
        }

        #endregion

        #region IView Members

        /// <summary>
        /// Explicit IView members below expose the base members unchanged; the events forward add
        /// and remove to the base events.
        /// </summary>
        IDeviceViewMenuStrip IView.MenuStrip
        {
            get { return base.MenuStrip; }
        }

        IDeviceViewToolStrip IView.ToolStrip
        {
            get { return base.ToolStrip; }
        }

        IDeviceHeader IView.Header
        {
            get { return base.Header; }
        }

        IDeviceFooter IView.Footer
        {
            get { return base.Footer; }
        }

        event EventHandler<FormClosingEventArgs> IPropertyViewClosing.ViewClosing
        {
            add { base.ViewClosing += value; }
            remove { base.ViewClosing -= value; }
        }

        event EventHandler<FormClosedEventArgs> IPropertyViewClosing.ViewClosed
        {
            add { base.ViewClosed += value; }
            remove { base.ViewClosed -= value; }
        }

        event EventHandler<EventArgs> IPropertyActionReadOut.ActionReadOut
        {
            add { base.ActionReadOut += value; }
            remove { base.ActionReadOut -= value; }
        }

        event EventHandler<EventArgs> IPropertyActionConfiguring.ActionConfiguring
        {
            add { base.ActionConfiguring += value; }
            remove { base.ActionConfiguring -= value; }
        }

        event EventHandler<EventArgs> IPropertyActionResetErrorStatus.ActionResetErrorStatus
        {
            add { base.ActionResetErrorStatus += value; }
            remove { base.ActionResetErrorStatus -= value; }
        }

        event EventHandler<EventArgs> IPropertyActionConfigureDefaultParameters.ActionConfigureDefaultParameters
        {
            add { base.ActionConfigureDefaultParameters += value; }
            remove { base.ActionConfigureDefaultParameters -= value; }
        }

        event EventHandler<EventArgs> IPropertyActionSendInstallationTelegrams.ActionSendInstallationTelegrams
        {
            add { base.ActionSendInstallationTelegrams += value; }
            remove { base.ActionSendInstallationTelegrams -= value; }
        }

        event EventHandler<EventArgs> IPropertyHelpContent.HelpContent
        {
            add { base.HelpContent += value; }
            remove { base.HelpContent -= value; }
        }

        event EventHandler<EventArgs> IPropertyHelpIndex.HelpIndex
        {
            add { base.HelpIndex += value; }
            remove { base.HelpIndex -= value; }
        }

        event EventHandler<EventArgs> IPropertyHelpSearch.HelpSearch
        {
            add { base.HelpSearch += value; }
            remove { base.HelpSearch -= value; }
        }

        #endregion IView Members

    }
}
