/*
 * A one-pixel dark gray rule docked to the top of its parent and built with the default design.
 * Its color comes from its background rather than from a border.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Taldetec.Api.Gui.Design.Base.View.Container.PanelBase;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Design.Common.View.Controls.Delimiter
{
    public sealed class LineGray : PanelBase
    {
        #region -- Constants --

        private const int LineHeight = 1;

        #endregion

        #region Constructors

        public LineGray()
            : base(OemDesign.DefaultDesign)
        {
            InitInstance();
        }

        private void InitInstance()
        {
            AutoResize = false; 
            MinimumSize = new Size(0, 1);
            // Equal minimum and maximum heights pin the line at one pixel. Its width may grow to
            // the primary screen's width, read once here.
            MaximumSize = new Size(Screen.PrimaryScreen.Bounds.Width, 1);
            BackColor = Color.DarkGray;
        }

        #endregion

        #region - IViewInitialize -
      
        protected override void PostInitialize(object sender_, EventArgs evArgs_)
        {
            base.PostInitialize(sender_, evArgs_);
            // Docking waits until PostInitialize, after the base has run, which places the rule
            // along the top edge.
            Dock = DockStyle.Top;  
            BringToFront();
        }
        #endregion
    }
}
