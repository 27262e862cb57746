/*
 * Abstract form that can show a DeviceComponent's name and icon. It is sized at construction from
 * the primary screen's working height and titled from Plugin once its controls are created. Plugin
 * has to be assigned before PostCreateControls runs; otherwise the window keeps its existing text
 * and icon.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Taldetec.Api.Gui.Design.Base.View.Pattern;
using Taldetec.Api.Gui.Design.Common.View.Pattern.Interfaces;
using Taldetec.Api.Oem;
using Taldetec.Api.Plugins;

namespace Taldetec.Api.Gui.Design.Common.View.Pattern {
    public abstract class DeviceView : ChildView, IDeviceView {

        public DeviceComponent Plugin { get; set; }

        protected DeviceView(Form mainForm_)
          : base(mainForm_) {

            InitInstance();
        }

        private void InitInstance() {
            Size = new Size(StandardFormWidth, CalculateInitialFormHeight());
            // The window can never be made narrower than 720 or shorter than 480, and the initial
            // width is also 720.
            MinimumSize = new Size(StandardFormWidth, StandardFormHeight);

            FormClosing += OnViewClosing;
        }

        private void OnViewClosing(object sender_, FormClosingEventArgs evArgs_) {

            if (!evArgs_.Cancel) {
            }
        }

        /// <summary>
        /// Screens over 735 pixels tall get 615. Between 601 and 735 the height is the screen
        /// height minus 120, so 700 gives 580. At 600 or less the height stays at 480. The middle
        /// range runs from 481 to 615, so it meets both ends without a jump.
        /// </summary>
        private int CalculateInitialFormHeight() {
            var initialFormHeight = StandardFormHeight;
            var screenHeight = Screen.PrimaryScreen.WorkingArea.Height;

            if (screenHeight > 735) {
                initialFormHeight = MaxInitialFormHeight;
            } else if (screenHeight > 600 && !(screenHeight > 735)) {
                initialFormHeight = screenHeight - DiffScreenHeightToFormHeight;
            }

            return initialFormHeight;
        }

        public override void PostCreateControls(object sender_, EventArgs evArgs_) {
            base.PostCreateControls(sender_, evArgs_);

            if (Plugin != null) {
                Text = Plugin.OemSetName;
                Icon = Plugin.OemSetIcon;
            }
        }

        private const int StandardFormHeight = 480;
        private const int StandardFormWidth  = 720;
        private const int MaxInitialFormHeight = 615;
        private const int DiffScreenHeightToFormHeight = 120;
    }
}
