/*
 * A borderless, auto-sized label set up exactly like EditorTitle: top-left text, one pixel of
 * padding and two pixels of margin. Once parented, it is anchored so that it widens with its
 * container.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Taldetec.Api.Gui.Design.Common.View.Controls.LabelItems;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Design.Common.View.Controls.EditorItems
{
    public sealed class EditorUnit : SimpleLabel
    {
        #region - Constructor -

        public EditorUnit(IOemDesign oemDesign)
            : base(oemDesign)
        {
            InitInstance();
        }

        private void InitInstance()
        {
            AutoSize = true;
            TextAlign = ContentAlignment.TopLeft;
            Padding = new Padding(1);
            Margin = new Padding(2);

            BorderStyle = BorderStyle.None;
        }
        #endregion
        #region - IViewInitialize -
        protected override void PostInitialize(object sender_, EventArgs evArgs_)
        {
            base.PostInitialize(sender_, evArgs_);

            if (Parent != null)
            {
                // Left and right anchors hold the distance to both parent edges. This stretches
                // the label as the parent grows, and it only takes effect once a parent exists.
                Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
               
            }
        }
        #endregion
    }
}
