/*
 * A one-pixel horizontal rule docked to the bottom of its parent and drawn by its FixedSingle
 * border. It is always built with the default design, not with one passed in.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Taldetec.Api.Gui.Design.Base.View.Container.PanelBase;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Design.Common.View.Controls.Delimiter
{
    public sealed class LineBlack : PanelBase
    {
        #region -- Constants --

        private const int LineHeight = 1;  

        #endregion

        #region Constructors

        public LineBlack()
            : base(OemDesign.DefaultDesign)
        {
            InitInstance();
        }

        private void InitInstance()
        {
            AutoResize = false;
            BorderStyle = BorderStyle.FixedSingle; 
            MinimumSize = new Size(0, LineHeight);
            // The width is capped at the primary screen's width, read once here. Equal minimum and
            // maximum heights pin the line at LineHeight.
            MaximumSize = new Size(Screen.PrimaryScreen.Bounds.Width, LineHeight);  
        }

        #endregion

        #region - IViewInitialize -
      
        protected override void PostInitialize(object sender_, EventArgs evArgs_)
        {
            base.PostInitialize(sender_, evArgs_);
            // Docking is applied only at PostInitialize, after the base has run, so the rule sits
            // along the bottom edge of its parent.
            Dock = DockStyle.Bottom;   
            BringToFront();
        }
        #endregion
    }
}
