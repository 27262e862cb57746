/*
 * A menu item for reading data out of a device. Its text and tooltip come from the localized
 * MenuAction.ReadDevice node, and its image from the ActionReadDeviceData resource. The
 * constructors forward empty strings, optional merge settings, shortcut keys and image to
 * SimpleMenuItem, then fill in the strings through OnUpdateText.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Taldetec.Api.Oem;
using Taldetec.Api.Gui.Properties;


namespace Taldetec.Api.Gui.Design.Common.View.Controls.MenuStripItems.MenuAction
{
    public sealed class ReadOutMenuItem : SimpleMenuItem
    {
        #region Constructors

        public ReadOutMenuItem(IOemDesign oemDesign_)
            : base(oemDesign_, string.Empty, string.Empty)
        {
            InitInstance();
        }

        /// <summary>
        /// mergeAction_ and mergeIndex_ place the item when its menu strip is merged into another
        /// ToolStrip.
        /// </summary>
        public ReadOutMenuItem(IOemDesign oemDesign_, MergeAction mergeAction_, int mergeIndex_)
            : base(oemDesign_, string.Empty, string.Empty, mergeAction_, mergeIndex_)
        {
            InitInstance(); 
        }

        public ReadOutMenuItem(IOemDesign oemDesign_, MergeAction mergeAction_, int mergeIndex_, Keys shortCurtKeys_)
            : base(oemDesign_, string.Empty, string.Empty, mergeAction_, mergeIndex_, shortCurtKeys_)
        {
            InitInstance(); 
        }

        public ReadOutMenuItem(IOemDesign oemDesign_, MergeAction mergeAction_, int mergeIndex_, Keys shortCurtKeys_, Image menuImage_)
            : base(oemDesign_, string.Empty, string.Empty, mergeAction_, mergeIndex_, shortCurtKeys_, menuImage_)
        {
            InitInstance(); 
        }

        private void InitInstance()
        {
            // Runs after the base constructor, so the empty text and tooltip stored there are
            // overwritten.
            OnUpdateText(this, new EventArgs());
        }
        #endregion

        #region - IViewInitialize -
        protected override void PostInitialize(object sender_, EventArgs eArgs_)
        {
            // Initialization goes to SimpleMenuItem; nothing else is set here.
            base.PostInitialize(sender_, eArgs_);

            if (Parent != null)
            {

            }
        }
        #endregion

        #region - IView -
        protected override void OnUpdateText(object sender_, EventArgs eArgs_)
        {
            // The base is called before the assignments, so these values are the ones kept.
            base.OnUpdateText(sender_, eArgs_);
            Text = MlaNode.MenuAction.ReadDevice.Text;
            ToolTipText = MlaNode.MenuAction.ReadDevice.ToolTipText;
            // Reassigned on each text update, replacing any image passed to the five-argument
            // constructor.
            Image = Resources.ActionReadDeviceData;
        }
        #endregion
    }
}
