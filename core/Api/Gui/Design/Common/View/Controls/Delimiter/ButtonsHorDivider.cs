/*
 * A fixed-width spacer panel docked to the left edge of its parent. Its width comes from the
 * constructor. Its height may stretch up to half the primary screen's height, read once at
 * construction, so a 1080-pixel-high screen allows 540.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Taldetec.Api.Gui.Design.Base.View.Container.PanelBase;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Design.Common.View.Controls.Delimiter
{
    public sealed class ButtonsHorDivider : PanelBase
    {
        #region Constructors

        public ButtonsHorDivider(IOemDesign oemDesign_, int width_)
            : base(oemDesign_)
        {
            InitInstance(width_);
        }

        private void InitInstance(int width_)
        {
            AutoResize = false;  
            MinimumSize = new Size(width_,0);
            MaximumSize = new Size(width_, Screen.PrimaryScreen.Bounds.Height/2);
        }
        #endregion

        #region - IViewInitialize -
        protected override void PostInitialize(object sender_, EventArgs evArgs_)
        {
            base.PostInitialize(sender_, evArgs_);
            Dock = DockStyle.Left;
            // WinForms docks controls in reverse z-order, so moving to the front makes this panel
            // dock after its left-docked siblings.
            BringToFront();
        }
        #endregion
    }
}
