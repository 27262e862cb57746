using System;
using System.Drawing;
using System.Windows.Forms;
using Taldetec.Api.Gui.Design.Common.View.Controls.LabelItems;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Design.Common.View.Controls.EditorItems
{  
    /// <summary>
    /// Editor value label, right aligned with a single border to stand out as a value field.
    /// </summary>
    public sealed class EditorValue : SimpleLabel
    {
        #region Constructor(s) -

        public EditorValue(IOemDesign oemDesign_)
            : base(oemDesign_)
        {
            InitInstance();
        }

        private void InitInstance()
        {
            AutoSize = true;
            TextAlign = ContentAlignment.TopRight;
            Padding = new Padding(0);
            Margin = new Padding(1);

            BorderStyle = BorderStyle.FixedSingle;
            // Mono sizes a bordered AutoSize label rendered with GDI (the program's default) without
            // its border and then draws none of its text: off Windows it renders with GDI+.
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                UseCompatibleTextRendering = true;
        }
        #endregion
        #region - IViewInitialize -
        /// <summary>
        /// Stretches horizontally with its container after it is placed.
        /// </summary>
        protected override void PostInitialize(object sender_, EventArgs evArgs_)
        {
            base.PostInitialize(sender_, evArgs_);

            if (Parent != null)
            {
                Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                
            }
        }
        #endregion
    }
}
