/*
 * A fixed-height spacer panel docked to the top edge of its parent. The height comes from the
 * constructor. The width may stretch to half the primary screen's width, read once at
 * construction.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Taldetec.Api.Gui.Design.Base.View.Container.PanelBase;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Design.Common.View.Controls.Delimiter
{
    public sealed class ButtonsVerDivider : PanelBase
    { 
        #region Constructors

        public ButtonsVerDivider(IOemDesign oemDesign_, int heigh_)
            : base(oemDesign_)
        {
            InitInstance(heigh_);
        }

        private void InitInstance(int heigh_)
        { 
            AutoResize = false;   
            MinimumSize = new Size(0, heigh_);
            MaximumSize = new Size(Screen.PrimaryScreen.Bounds.Width/2, heigh_);
            // Unlike the left-docked divider, docking is set here at construction rather than in
            // PostInitialize.
            Dock = DockStyle.Top;
        }
        #endregion

        #region - IViewInitialize -
        protected override void PostInitialize(object sender_, EventArgs evArgs_)
        {
            base.PostInitialize(sender_, evArgs_);

            // Brought to the front so that, with WinForms docking in reverse z-order, it docks
            // after its top-docked siblings.
            BringToFront();
        }
        #endregion
    }
}
