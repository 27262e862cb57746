using System;
using System.Windows.Forms;

using Taldetec.Api.Gui.Common.Design.Base.View.Controls.PropertyGridBase.Interfaces;
using Taldetec.Api.GuiItems;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Common.Design.Base.View.Controls.PropertyGridBase
{
    /// <summary>
    /// Property grid of a parameter page: the settings grid of the GUI items with the design of
    /// its page.
    /// </summary>
    public abstract class PropertyGridControlBase : PropertyGridUserControl, IPropertyGridControlBase
    {
        #region properties

        public IOemDesign Design { get; private set; }

        #endregion

        #region methods

        protected PropertyGridControlBase(IOemDesign oemDesign_)
        {
            if (oemDesign_ == null)
            {
                throw new ArgumentNullException("oemDesign_", "The design object must not be null!");
            }
            Design = oemDesign_;
        }

        /// <summary>
        /// Runs when the grid gets its parent; the grid then fills it.
        /// </summary>
        protected virtual void PostInitialize(object sender_, EventArgs evArgs_)
        {
            if (Parent != null)
            {
                Dock = DockStyle.Fill;
            }
        }

        /// <summary>
        /// Shows the current values of the selected object again.
        /// </summary>
        public void RetrieveFields()
        {
            UpdateDataState();
        }

        #endregion
    }
}
