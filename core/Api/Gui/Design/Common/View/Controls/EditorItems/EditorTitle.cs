/*
 * A borderless, auto-sized label with top-left text, one pixel of padding and two pixels of
 * margin. Once parented, it is anchored top, left and right so that it widens with its container.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Taldetec.Api.Gui.Design.Common.View.Controls.LabelItems;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Design.Common.View.Controls.EditorItems
{
    public sealed class EditorTitle : SimpleLabel
    {
        #region - Constructor -

        public EditorTitle(IOemDesign oemDesign)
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
                // Anchoring both left and right keeps a fixed distance to each parent edge, so the
                // width follows the parent when it resizes.
                Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
               
            }
        }
        #endregion
    }
}
