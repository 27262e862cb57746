/*
 * An auto-sized label built on LabelBase and used as the base of the editor labels. Its
 * OnUpdateText override skips the base and does nothing, so subclasses that do not override it
 * keep whatever Text is assigned.
 */
using System;
using Taldetec.Api.Gui.Design.Base.View.Controls.LabelBase;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Design.Common.View.Controls.LabelItems
{
    public class SimpleLabel : LabelBase
    {
        #region Constructors

        public SimpleLabel(IOemDesign oemDesign_)
            : base(oemDesign_)
        {
            InitInstance();
        }

        private void InitInstance()
        {
            // AutoSize lets the label size itself to its text.
            AutoSize = true;
        }
        #endregion

        #region - IViewInitialize -
        protected override void PostInitialize(object sender_, EventArgs evArgs_)
        {
            base.PostInitialize(sender_, evArgs_);

            if (Parent != null)
            {

            }
        }
        #endregion

        #region - IView -
        protected override void OnUpdateText(object sender_, EventArgs evArgs_)
        {

        }
        #endregion
    }
}
