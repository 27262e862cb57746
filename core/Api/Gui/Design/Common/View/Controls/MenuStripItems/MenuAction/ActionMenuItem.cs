/*
 * A menu item whose text and tooltip come from the localized MenuAction.Action node. Each of the
 * four constructors passes empty text and tooltip to SimpleMenuItem, along with the optional merge
 * action, merge index, shortcut keys and image, then fills in the strings through OnUpdateText.
 * Unlike the other action items, it sets no image of its own.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Design.Common.View.Controls.MenuStripItems.MenuAction
{
    public sealed class ActionMenuItem : SimpleMenuItem
    {
        #region Constructors

        public ActionMenuItem(IOemDesign oemDesign_)
            : base(oemDesign_, string.Empty, string.Empty)
        {
            InitInstance();
        }

        /// <summary>
        /// mergeAction_ and mergeIndex_ decide where this item lands when its menu strip is merged
        /// into another ToolStrip.
        /// </summary>
        public ActionMenuItem(IOemDesign oemDesign_, MergeAction mergeAction_, int mergeIndex_)
            : base(oemDesign_, string.Empty, string.Empty, mergeAction_, mergeIndex_)
        {
            InitInstance(); 
        }

        public ActionMenuItem(IOemDesign oemDesign_, MergeAction mergeAction_, int mergeIndex_, Keys shortCurtKeys_)
            : base(oemDesign_, string.Empty, string.Empty, mergeAction_, mergeIndex_, shortCurtKeys_)
        {
            InitInstance(); 
        }

        public ActionMenuItem(IOemDesign oemDesign_, MergeAction mergeAction_, int mergeIndex_, Keys shortCurtKeys_, Image menuImage_)
            : base(oemDesign_, string.Empty, string.Empty, mergeAction_, mergeIndex_, shortCurtKeys_, menuImage_)
        {
            InitInstance(); 
        }

        private void InitInstance()
        {
            // Runs after the SimpleMenuItem constructor, so the empty strings passed there are
            // replaced before the item is used.
            OnUpdateText(this, new EventArgs());
        }
        #endregion

        #region - IViewInitialize -
        protected override void PostInitialize(object sender_, EventArgs eArgs_)
        {
            base.PostInitialize(sender_, eArgs_);

            if (Parent != null)
            {

            }
        }
        #endregion

        #region - IView -
        protected override void OnUpdateText(object sender_, EventArgs eArgs_)
        {
            // The base runs first, so the Text and ToolTipText written below take precedence over
            // anything it sets.
            base.OnUpdateText(sender_, eArgs_);
            Text = MlaNode.MenuAction.Action.Text;
            ToolTipText = MlaNode.MenuAction.Action.ToolTipText;
        }
        #endregion
    }
}
