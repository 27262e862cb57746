/*
 * A menu item for the single-device configure action. Its text and tooltip come from the localized
 * MenuAction.SingleConfigureDevice node, and its image from the ActionConfigureDevice resource.
 * Each constructor passes empty strings to SimpleMenuItem, then calls OnUpdateText to fill them
 * in.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Taldetec.Api.Oem;
using Taldetec.Api.Gui.Properties;


namespace Taldetec.Api.Gui.Design.Common.View.Controls.MenuStripItems.MenuAction
{
    public sealed class ConfiguringMenuItem : SimpleMenuItem
    {
        #region Constructors

        public ConfiguringMenuItem(IOemDesign oemDesign_)
            : base(oemDesign_, string.Empty, string.Empty)
        {
            InitInstance();
        }

        /// <summary>
        /// mergeAction_ and mergeIndex_ control where the item goes when its menu strip is merged
        /// into another ToolStrip.
        /// </summary>
        public ConfiguringMenuItem(IOemDesign oemDesign_, MergeAction mergeAction_, int mergeIndex_)
            : base(oemDesign_, string.Empty, string.Empty, mergeAction_, mergeIndex_)
        {
            InitInstance(); 
        }

        public ConfiguringMenuItem(IOemDesign oemDesign_, MergeAction mergeAction_, int mergeIndex_, Keys shortCurtKeys_)
            : base(oemDesign_, string.Empty, string.Empty, mergeAction_, mergeIndex_, shortCurtKeys_)
        {
            InitInstance(); 
        }

        public ConfiguringMenuItem(IOemDesign oemDesign_, MergeAction mergeAction_, int mergeIndex_, Keys shortCurtKeys_, Image menuImage_)
            : base(oemDesign_, string.Empty, string.Empty, mergeAction_, mergeIndex_, shortCurtKeys_, menuImage_)
        {
            InitInstance(); 
        }

        private void InitInstance()
        {
            // Fills in the text after the base constructor has stored the empty placeholders.
            OnUpdateText(this, new EventArgs());
        }
        #endregion

        #region - IView -
        protected override void OnUpdateText(object sender_, EventArgs eArgs_)
        {
            // The base is called first, so the assignments below override whatever it sets.
            base.OnUpdateText(sender_, eArgs_);
            Text = MlaNode.MenuAction.SingleConfigureDevice.Text;
            ToolTipText = MlaNode.MenuAction.SingleConfigureDevice.ToolTipText;
            // Reset on each text update, replacing any image given to the five-argument
            // constructor.
            Image = Resources.ActionConfigureDevice;
        }
        #endregion
    }
}
