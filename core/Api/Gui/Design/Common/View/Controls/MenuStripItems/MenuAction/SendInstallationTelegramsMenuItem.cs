/*
 * A menu item for sending installation telegrams. Its text and tooltip come from the localized
 * MenuAction.SendRadioTelegrams node, and its image from the ActionSendInstallationTelegrams
 * resource. The constructors forward empty strings and the optional merge settings, shortcut keys
 * and image to SimpleMenuItem, then fill in the strings through OnUpdateText.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Taldetec.Api.Oem;
using Taldetec.Api.Gui.Properties;


namespace Taldetec.Api.Gui.Design.Common.View.Controls.MenuStripItems.MenuAction
{
    public sealed class SendInstallationTelegramsMenuItem : SimpleMenuItem
    {
        #region Constructors

        public SendInstallationTelegramsMenuItem(IOemDesign oemDesign_)
            : base(oemDesign_, string.Empty, string.Empty)
        {
            InitInstance();
        }

        /// <summary>
        /// mergeAction_ and mergeIndex_ set where this item goes when its menu strip is merged into
        /// another ToolStrip.
        /// </summary>
        public SendInstallationTelegramsMenuItem(IOemDesign oemDesign_, MergeAction mergeAction_, int mergeIndex_)
            : base(oemDesign_, string.Empty, string.Empty, mergeAction_, mergeIndex_)
        {
            InitInstance(); 
        }

        public SendInstallationTelegramsMenuItem(IOemDesign oemDesign_, MergeAction mergeAction_, int mergeIndex_, Keys shortCurtKeys_)
            : base(oemDesign_, string.Empty, string.Empty, mergeAction_, mergeIndex_, shortCurtKeys_)
        {
            InitInstance(); 
        }

        public SendInstallationTelegramsMenuItem(IOemDesign oemDesign_, MergeAction mergeAction_, int mergeIndex_, Keys shortCurtKeys_, Image menuImage_)
            : base(oemDesign_, string.Empty, string.Empty, mergeAction_, mergeIndex_, shortCurtKeys_, menuImage_)
        {
            InitInstance(); 
        }

        private void InitInstance()
        {
            // Runs after the base constructor, replacing the empty text and tooltip passed to it
            // with the localized strings.
            OnUpdateText(this, new EventArgs());
        }
        #endregion

        #region - IViewInitialize -
        protected override void PostInitialize(object sender_, EventArgs eArgs_)
        {
            // Initialization is delegated to SimpleMenuItem; this item adds no layout.
            base.PostInitialize(sender_, eArgs_);

            if (Parent != null)
            {

            }
        }
        #endregion

        #region - IView -
        protected override void OnUpdateText(object sender_, EventArgs eArgs_)
        {
            // Calling the base first lets the assignments below take precedence.
            base.OnUpdateText(sender_, eArgs_);
            Text = MlaNode.MenuAction.SendRadioTelegrams.Text;
            ToolTipText = MlaNode.MenuAction.SendRadioTelegrams.ToolTipText;
            // Assigned on every text update, so this resource replaces any image passed to the
            // five-argument constructor.
            Image = Resources.ActionSendInstallationTelegrams; 
        }

        #endregion
    }
}
