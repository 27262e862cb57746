/*
 * A menu item that clears a device's error status. Its text and tooltip come from the localized
 * MenuAction.ClearErrors node, and its image from the ActionClearErrors resource. Each constructor
 * passes empty strings to SimpleMenuItem, then calls OnUpdateText to write the real text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Taldetec.Api.Oem;
using Taldetec.Api.Gui.Properties;


namespace Taldetec.Api.Gui.Design.Common.View.Controls.MenuStripItems.MenuAction
{
    public sealed class ResetErrorStatusMenuItem : SimpleMenuItem
    {
        #region Constructors

        public ResetErrorStatusMenuItem(IOemDesign oemDesign_)
            : base(oemDesign_, string.Empty, string.Empty)
        {
            InitInstance();
        }

        /// <summary>
        /// The merge action and index decide where the item lands when its menu strip is merged
        /// into another ToolStrip.
        /// </summary>
        public ResetErrorStatusMenuItem(IOemDesign oemDesign_, MergeAction mergeAction_, int mergeIndex_)
            : base(oemDesign_, string.Empty, string.Empty, mergeAction_, mergeIndex_)
        {
            InitInstance(); 
        }

        public ResetErrorStatusMenuItem(IOemDesign oemDesign_, MergeAction mergeAction_, int mergeIndex_, Keys shortCurtKeys_)
            : base(oemDesign_, string.Empty, string.Empty, mergeAction_, mergeIndex_, shortCurtKeys_)
        {
            InitInstance(); 
        }

        public ResetErrorStatusMenuItem(IOemDesign oemDesign_, MergeAction mergeAction_, int mergeIndex_, Keys shortCurtKeys_, Image menuImage_)
            : base(oemDesign_, string.Empty, string.Empty, mergeAction_, mergeIndex_, shortCurtKeys_, menuImage_)
        {
            InitInstance(); 
        }

        private void InitInstance()
        {
            // Called at the end of every constructor, after the base has stored empty text, so the
            // item is labelled from the localized node.
            OnUpdateText(this, new EventArgs());
        }
        #endregion

        #region - IViewInitialize -
        protected override void PostInitialize(object sender_, EventArgs eArgs_)
        {
            // Initialization is handed to SimpleMenuItem; this item sets nothing extra.
            base.PostInitialize(sender_, eArgs_);

            if (Parent != null)
            {

            }
        }
        #endregion

        #region - IView -
        protected override void OnUpdateText(object sender_, EventArgs eArgs_)
        {
            // The base runs first, so the text, tooltip and image below override anything it sets.
            base.OnUpdateText(sender_, eArgs_);
            Text = MlaNode.MenuAction.ClearErrors.Text;
            ToolTipText = MlaNode.MenuAction.ClearErrors.ToolTipText;
            // Set on each text update, so an image given to the five-argument constructor is
            // replaced.
            Image = Resources.ActionClearErrors;
        }
        #endregion
    }
}
