/*
 * A menu item for configuring several devices at once. Its text and tooltip come from the
 * localized MenuAction.MultiConfigureDevice node, and its image from the
 * ActionConfigureMultiDevices resource. Every constructor hands empty strings to SimpleMenuItem
 * and then calls OnUpdateText, which writes the real values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Taldetec.Api.Oem;
using Taldetec.Api.Gui.Properties;


namespace Taldetec.Api.Gui.Design.Common.View.Controls.MenuStripItems.MenuAction
{
    public sealed class MultiConfiguringMenuItem : SimpleMenuItem
    {
        #region Constructors

        public MultiConfiguringMenuItem(IOemDesign oemDesign_)
            : base(oemDesign_, string.Empty, string.Empty)
        {
            InitInstance();
        }

        /// <summary>
        /// The merge action and index decide where this item ends up when its menu strip is merged
        /// into another ToolStrip.
        /// </summary>
        public MultiConfiguringMenuItem(IOemDesign oemDesign_, MergeAction mergeAction_, int mergeIndex_)
            : base(oemDesign_, string.Empty, string.Empty, mergeAction_, mergeIndex_)
        {
            InitInstance(); 
        }

        public MultiConfiguringMenuItem(IOemDesign oemDesign_, MergeAction mergeAction_, int mergeIndex_, Keys shortCurtKeys_)
            : base(oemDesign_, string.Empty, string.Empty, mergeAction_, mergeIndex_, shortCurtKeys_)
        {
            InitInstance(); 
        }

        public MultiConfiguringMenuItem(IOemDesign oemDesign_, MergeAction mergeAction_, int mergeIndex_, Keys shortCurtKeys_, Image menuImage_)
            : base(oemDesign_, string.Empty, string.Empty, mergeAction_, mergeIndex_, shortCurtKeys_, menuImage_)
        {
            InitInstance(); 
        }

        private void InitInstance()
        {
            // Called last in each constructor, after the base has stored empty text and tooltip,
            // so the localized strings replace them.
            OnUpdateText(this, new EventArgs());
        }
        #endregion

        #region - IViewInitialize -
        protected override void PostInitialize(object sender_, EventArgs eArgs_)
        {
            // Initialization is passed to SimpleMenuItem; this item adds no layout of its own.
            base.PostInitialize(sender_, eArgs_);

            if (Parent != null)
            {

            }
        }
        #endregion

        #region - IView -
        protected override void OnUpdateText(object sender_, EventArgs eArgs_)
        {
            // The base goes first, so the text, tooltip and image written below take precedence.
            base.OnUpdateText(sender_, eArgs_);
            Text = MlaNode.MenuAction.MultiConfigureDevice.Text;
            ToolTipText = MlaNode.MenuAction.MultiConfigureDevice.ToolTipText;
            // Set on every text update, so an image passed to the five-argument constructor does
            // not survive construction.
            Image = Resources.ActionConfigureMultiDevices;
        }
        #endregion
    }
}
