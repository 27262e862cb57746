/*
 * An auto-sized header label. Once parented, it docks to its parent's left edge with six pixels of
 * padding and moves to the front of the z-order, so it docks after its left-docked siblings.
 */
using System;
using System.Windows.Forms;

using Taldetec.Api.Gui.Design.Base.View.Controls.LabelBase;
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Design.Common.View.Controls.LabelItems.HeaderTitle
{
    public sealed class HeaderTitle : LabelBase
    {
        #region Constructors

        public HeaderTitle(IOemDesign oemDesign)
            : base(oemDesign)
        {
            InitInstance();
        }

        private void InitInstance()
        {
            AutoSize = true;
        }
        #endregion

        #region - IViewInitialize -
        protected override void PostInitialize(object sender_, EventArgs evArgs_)
        {
            base.PostInitialize(sender_, evArgs_); 

            if (Parent != null)
            {
                Dock = DockStyle.Left;
                BringToFront(); 
                // Padding is set after docking and only when parented, which leaves space around
                // the text inside the docked area.
                Padding = new Padding(6);  
            }
        }
        #endregion

        #region - IView -

        /// <summary>
        /// Overridden without calling the base, so no text update from LabelBase runs. The label
        /// shows whatever Text is assigned to it.
        /// </summary>
        protected override void OnUpdateText(object sender_, EventArgs evArgs_)
        {
            
        }

        #endregion
    }
}
