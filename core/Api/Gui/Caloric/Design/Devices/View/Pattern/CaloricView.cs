/*
 * Builds the caloric device window by overriding the base view's creator hooks so that the menu
 * strip, tool strip, footer and workspace are caloric versions, and exposes them through typed
 * properties. The multi-configuring menu item, toolbar button and footer button are all wired to
 * one handler that re-raises their clicks as the ActionMultiConfiguring event, with the view as
 * sender. Command keys go first to footer buttons bound to a key code, then to TryFuncKeys, and
 * only then to the base form handling.
 */
using System;
using System.Windows.Forms;
using Taldetec.Api.Common;
using Taldetec.Api.Gui.Caloric.Design.Devices.View.Components.Footer;
using Taldetec.Api.Gui.Caloric.Design.Devices.View.Components.MenuStrip;
using Taldetec.Api.Gui.Caloric.Design.Devices.View.Components.ToolStrip;
using Taldetec.Api.Gui.Caloric.Design.Devices.View.Components.Workspace;
using Taldetec.Api.Gui.Common.Design.Devices.View.Components.MenuStrips;
using Taldetec.Api.Gui.Common.Design.Devices.View.Components.ToolStrips;
using Taldetec.Api.Gui.Common.Design.Devices.View.Pattern;
using Taldetec.Api.Gui.Common.Design.Devices.View.Pattern.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Components.Footer.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Components.Header.Interfaces;
using Taldetec.Api.Oem;
using Taldetec.Api.Plugins;

namespace Taldetec.Api.Gui.Caloric.Design.Devices.View.Pattern
{
    public class CaloricView : CommonViewBase, ICaloricView
    {
        #region ICaloricView Events

        /// <summary>
        /// Raised for a click on any of the three multi-configuring controls; the sender is this
        /// view, not the clicked control.
        /// </summary>
        public event EventHandler<EventArgs> ActionMultiConfiguring;

        #endregion

        #region Properties

        /// <summary>
        /// The as-casts here and in the next two properties yield null when the component is
        /// missing or not a caloric type.
        /// </summary>
        public ICaloricMenuStrip CaloricMenuStrip
        {
            get { return MenuStrip as ICaloricMenuStrip; }
        }
        public ICaloricToolStrip CaloricToolStrip
        {
            get { return ToolStrip as ICaloricToolStrip; }
        }
        public ICaloricFooter CaloricFooter
        {
            get { return _footer as ICaloricFooter; }
        }
        public ICaloricWorkspace CaloricWorkspace
        {
            // Unlike the properties above, this hard cast throws InvalidCastException for a
            // workspace of another type, though a null workspace still comes back as null.
            get { return (ICaloricWorkspace) _workspace; }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Protected, so only subclasses such as LoadView create this view.
        /// </summary>
        protected CaloricView(Form mainForm_) : base (mainForm_)
        {
            InitInstance();
        }

        private void InitInstance()
        { }

        #endregion

        #region Instance Creators

        protected override void CreateMenuStrip(IOemDesign design_, DeviceComponent plugin_)
        {
            MenuStrip = new CaloricMenuStrip(design_, plugin_);
        }

        protected override void CreateToolStrip(IOemDesign design_, DeviceComponent plugin_)
        {
            ToolStrip = new CaloricToolStrip(design_, plugin_);
        }

        protected override void CreateFooter(IOemDesign footerDesign_)
        {
            _footer = new CaloricFooter(footerDesign_);
        }

        protected override void CreateWorkspace(IOemDesign design_)
        {
            _workspace = new CaloricWorkspace(design_);
        }

        #endregion

        #region Configuration

        /// <summary>
        /// Relies on the creator overrides having already run: if a component is missing, its typed
        /// property is null and the subscription throws NullReferenceException.
        /// </summary>
        protected override void SetupAdditionalHandlers()
        {
            CaloricMenuStrip.MenuItemMultiConfiguring.Click += InvokeActionMultiConfiguring;
            CaloricToolStrip.ButtonMultiConfiguring.Click += InvokeActionMultiConfiguring;
            CaloricFooter.ButtonMultiConfiguring.Click += InvokeActionMultiConfiguring;
        }

        #endregion

        #region ViewModelAction

        private void InvokeActionMultiConfiguring(object sender_, EventArgs evArgs_)
        {
            // Copying the delegate to a local first keeps the null check and the call on the same
            // list, even if the last subscriber detaches in between.
            var handler = ActionMultiConfiguring;
            if (handler != null)
                handler(this, evArgs_);
        }

        #endregion

        #region Keyboard Handler

        protected override bool ProcessCmdKey(ref Message msg_, Keys keyData_)
        {
            // KeyCode drops the modifier bits of keyData_, so Ctrl+F5 and F5 both look up the
            // footer entry for F5.
            var keyEventArgs = new KeyEventArgs(keyData_);

            var btnActionKeys = Footer.GetActionKeyCodesWithBtn();

            if (btnActionKeys.ContainsKey(keyEventArgs.KeyCode))
            {
                btnActionKeys[keyEventArgs.KeyCode].PerformClick();
                // Returning true marks the key as handled, so the form processes it no further.
                return true;
            }
            else
            {
                // The || short-circuits, so the base handler runs only when TryFuncKeys returns
                // false.
                return TryFuncKeys(keyEventArgs) || base.ProcessCmdKey(ref msg_, keyData_);
            }
        }

        #endregion

        #region ICaloricView Members


        /// <summary>
        /// These explicit IView members return the base-typed components, separate from the
        /// caloric-typed properties above.
        /// </summary>
        IDeviceViewMenuStrip IView.MenuStrip => MenuStrip;
        IDeviceViewToolStrip IView.ToolStrip => ToolStrip;
        IDeviceHeader IView.Header => Header;
        IDeviceFooter IView.Footer => Footer;


        #endregion
    }
}
