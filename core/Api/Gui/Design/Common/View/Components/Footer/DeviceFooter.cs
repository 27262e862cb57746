/*
 * Footer of a device view: a padded bottom strip whose inner container holds left-docked action
 * buttons and a close button. AppendControl places each new control to the right of the earlier
 * ones, and derived footers add their buttons through AddCustomButtons before the close button is
 * added. GetActionKeyCodesWithBtn collects the function keys of those buttons so the view can map
 * a key press to a button.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Taldetec.Api.Gui.Design.Base.View.Container.PanelBase.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Controls.ActionButtonBase;
using Taldetec.Api.Gui.Design.Base.View.Controls.ActionButtonBase.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Components.Footer.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Controls.ButtonItems.CloseViewButton;
using Taldetec.Api.Gui.Design.Common.View.Controls.ButtonItems.CloseViewButton.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Controls.ButtonItems.ReadDeviceButton;
using Taldetec.Api.Gui.Design.Common.View.Controls.ButtonItems.SingleConfigDeviceButton;
using Taldetec.Api.Gui.Design.Common.View.Controls.Delimiter;
using Taldetec.Api.Gui.Design.Common.View.Container.SimplePanelContainer;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Design.Common.View.Components.Footer
{
    /// <summary>
    /// Footer of a device view: read-out and configure buttons from the left, the buttons a device
    /// family adds in AddCustomButtons after them, and the close button on the right.
    /// </summary>
    public class DeviceFooter : Base.View.Container.PanelBase.PanelBase, IDeviceFooter
    {
        #region fields

        /// <summary>
        /// Fixed height in pixels of the bottom-docked footer, kept because AutoResize is off.
        /// </summary>
        private const int FooterHeight = 36;
        /// <summary>
        /// Width in pixels passed to each divider that CreateBtnDivider makes.
        /// </summary>
        private const int DividerWidth = 6;

        /// <summary>
        /// All buttons live in this container, inside the footer's 4-pixel padding;
        /// GetActionKeyCodesWithBtn searches only this container.
        /// </summary>
        private readonly SimplePanelContainer _innerContainer;
        private readonly ButtonReadOut _buttonReadOut;
        private readonly ButtonConfiguring _buttonConfiguring;
        private readonly CloseView _closeView;

        #endregion

        #region properties

        public IPanelBase InnerContainer { get { return _innerContainer; } }
        public ICloseView CloseView { get { return _closeView; } }
        public IActionButtonBase ButtonReadOut { get { return _buttonReadOut; } }
        public IActionButtonBase ButtonConfiguring { get { return _buttonConfiguring; } }

        #endregion

        #region methods

        public DeviceFooter(IOemDesign oemDesign_)
            : base(oemDesign_)
        {
            AutoResize = false;
            Height = FooterHeight;
            Dock = DockStyle.Bottom;
            Padding = new Padding(4);

            _innerContainer = new SimplePanelContainer(oemDesign_);
            Controls.Add(_innerContainer);

            _buttonReadOut = new ButtonReadOut(oemDesign_);
            _buttonConfiguring = new ButtonConfiguring(oemDesign_);
            _closeView = new CloseView(oemDesign_);

            // A divider separates read-out from configure; custom buttons get a divider only if an
            // override adds one with CreateBtnDivider.
            AppendControl(_buttonReadOut);
            AppendControl(CreateBtnDivider());
            AppendControl(_buttonConfiguring);
            // Called from the constructor, so an override runs before the derived constructor body
            // and must not rely on fields that body sets.
            AddCustomButtons();
            // The close button is added directly, not through AppendControl, so its docking is not
            // set to Left here and it is added after every appended button.
            _innerContainer.Controls.Add(_closeView);
        }

        /// <summary>
        /// Hook for the device families to append their own buttons.
        /// </summary>
        protected virtual void AddCustomButtons()
        {
        }

        /// <summary>
        /// Places the control to the right of those appended before.
        /// </summary>
        protected void AppendControl(Control control_)
        {
            // BringToFront moves the control to index 0, and docking is laid out from the highest
            // index down, so the newest control docks last and lands to the right of the earlier
            // ones.
            control_.Dock = DockStyle.Left;
            _innerContainer.Controls.Add(control_);
            control_.BringToFront();
        }

        protected Control CreateBtnDivider()
        {
            return new ButtonsHorDivider(Design, DividerWidth);
        }

        /// <summary>
        /// The footer buttons that have a function key, by that key.
        /// </summary>
        public Dictionary<Keys, Button> GetActionKeyCodesWithBtn()
        {
            var actionKeys = new Dictionary<Keys, Button>();
            foreach (Control control in _innerContainer.Controls)
            {
                var button = control as ActionButtonBase;
                // Only ActionButtonBase controls with a key other than Keys.None count, and for a
                // key that several buttons share the first in Controls is kept. Because
                // AppendControl moves each new control to the front, that is the most recently
                // appended of them.
                if (button != null && button.ActionKeycode != Keys.None && !actionKeys.ContainsKey(button.ActionKeycode))
                {
                    actionKeys.Add(button.ActionKeycode, button);
                }
            }
            return actionKeys;
        }

        #endregion
    }
}
