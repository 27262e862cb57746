/*
 * A help menu item whose text and tooltip come from the localized MenuHelp.Help node. Each of the
 * four constructors passes empty strings to SimpleMenuItem, then calls OnUpdateText. It sets no
 * image of its own, unlike most action items.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Design.Common.View.Controls.MenuStripItems.MenuHelp
{
    public sealed class HelpMenuItem : SimpleMenuItem
    {
        #region Constructors

        public HelpMenuItem(IOemDesign oemDesign_)
            : base(oemDesign_, string.Empty, string.Empty)
        {
            InitInstance();
        }

        /// <summary>
        /// The merge action and index decide where the item lands when its menu strip is merged
        /// into another ToolStrip.
        /// </summary>
        public HelpMenuItem(IOemDesign oemDesign_, MergeAction mergeAction_, int mergeIndex_)
            : base(oemDesign_, string.Empty, string.Empty, mergeAction_, mergeIndex_)
        {
            InitInstance(); 
        }

        public HelpMenuItem(IOemDesign oemDesign_, MergeAction mergeAction_, int mergeIndex_, Keys shortCurtKeys_)
            : base(oemDesign_, string.Empty, string.Empty, mergeAction_, mergeIndex_, shortCurtKeys_)
        {
            InitInstance(); 
        }

        public HelpMenuItem(IOemDesign oemDesign_, MergeAction mergeAction_, int mergeIndex_, Keys shortCurtKeys_, Image menuImage_)
            : base(oemDesign_, string.Empty, string.Empty, mergeAction_, mergeIndex_, shortCurtKeys_, menuImage_)
        {
            InitInstance(); 
        }

        private void InitInstance()
        {
            // Called last in each constructor, after the base has stored empty text, so the
            // localized strings replace it.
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
            // The base is called first, so the text and tooltip assigned below are the ones kept.
            base.OnUpdateText(sender_, eArgs_);
            Text = MlaNode.MenuHelp.Help.Text;
            ToolTipText = MlaNode.MenuHelp.Help.ToolTipText;
        }
        #endregion
    }
}
