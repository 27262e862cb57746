/*
 * Picture box with no behaviour of its own beyond layout. After initialization, if it has a
 * parent, it becomes 24 by 24 pixels, docks right and moves to the front, with layout suspended
 * while these changes are made.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Taldetec.Api.Gui.Design.Base.View.Controls.PictureBoxBase;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Design.Common.View.Controls.PictureBoxItems {
    public class SimplePictureBox : PictureBoxBase {
        public SimplePictureBox(IOemDesign oemDesign)
          : base(oemDesign) {

            InitInstance();
        }

        private void InitInstance() {
        }

        protected override void PostInitialize(object sender_, EventArgs evArgs_) {
            base.PostInitialize(sender_, evArgs_);

            if (Parent != null) {
                SuspendLayout();

                Size = new Size(24, 24);
                Dock = DockStyle.Right;

                BringToFront();
                ResumeLayout();
            }
        }
    }
}
