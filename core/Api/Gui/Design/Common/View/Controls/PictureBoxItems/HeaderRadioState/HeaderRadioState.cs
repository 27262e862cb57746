/*
 * Shows one of two radio icons in a small picture box. Setting Value stores the state and swaps
 * the displayed image, so both bitmaps are created before the first assignment, because the setter
 * reads them. Once the control has a parent, it sizes itself and docks to the right edge.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Taldetec.Api.Gui.Design.Common.View.Controls.PictureBoxItems.HeaderRadioState.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Controls.PictureBoxBase;
using Taldetec.Api.Gui.Properties;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Design.Common.View.Controls.PictureBoxItems.HeaderRadioState {
    public sealed class HeaderRadioState : PictureBoxBase, IHeaderRadioState {

        public RadioStates Value {
            get {
                return _statusValue;
            }
            set {
                _statusValue = value;

                switch (_statusValue) {
                    case RadioStates.RadioDisabled:
                        Image = _radioDisabled;
                        break;

                    case RadioStates.RadioEnabled:
                        Image = _radioEnabled;
                        break;

                    // Any other state, including the None assigned at start-up, clears the image
                    // so nothing is drawn.
                    default:
                        Image = null;
                        break;
                }
            }
        }

        public HeaderRadioState(IOemDesign oemDesign)
          : base(oemDesign) {

            InitInstance();
        }

        private void InitInstance() {
            _radioDisabled = Resources.RadioDeactivated.ToBitmap();
            _radioEnabled = Resources.RadioActivated.ToBitmap();

            Value = RadioStates.None;
        }

        protected override void PostInitialize(object sender_, EventArgs evArgs_) {
            base.PostInitialize(sender_, evArgs_);

            if (Parent != null) {
                SuspendLayout();

                Size = new Size(24, 24);
                Dock = DockStyle.Right;

                // BringToFront changes the z-order, which WinForms also uses to order controls
                // docked to the same edge.
                BringToFront();
                ResumeLayout();
            }
        }

        private RadioStates _statusValue;
        private Image _radioDisabled;
        private Image _radioEnabled;
    }
}
