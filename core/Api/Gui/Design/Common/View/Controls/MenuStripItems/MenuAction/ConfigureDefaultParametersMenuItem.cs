/*
 * A menu item whose text, tooltip and image come from the localized MenuAction.SetToDefault node
 * and the ActionSetDefaultData resource. All four constructors hand empty strings to
 * SimpleMenuItem, then call OnUpdateText, which writes the real values.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Taldetec.Api.Oem;
using Taldetec.Api.Gui.Properties;


namespace Taldetec.Api.Gui.Design.Common.View.Controls.MenuStripItems.MenuAction
{
    public sealed class ConfigureDefaultParametersMenuItem : SimpleMenuItem
    {
        #region Constructors

        public ConfigureDefaultParametersMenuItem(IOemDesign oemDesign_)
            : base(oemDesign_, string.Empty, string.Empty)
        {
            InitInstance();
        }

        /// <summary>
        /// The merge action and index place this item when its menu strip is merged into another
        /// ToolStrip.
        /// </summary>
        public ConfigureDefaultParametersMenuItem(IOemDesign oemDesign_, MergeAction mergeAction_, int mergeIndex_)
            : base(oemDesign_, string.Empty, string.Empty, mergeAction_, mergeIndex_)
        {
            InitInstance();
        }

        public ConfigureDefaultParametersMenuItem(IOemDesign oemDesign_, MergeAction mergeAction_, int mergeIndex_, Keys shortCurtKeys_)
            : base(oemDesign_, string.Empty, string.Empty, mergeAction_, mergeIndex_, shortCurtKeys_)
        {
            InitInstance();
        }

        public ConfigureDefaultParametersMenuItem(IOemDesign oemDesign_, MergeAction mergeAction_, int mergeIndex_, Keys shortCurtKeys_, Image menuImage_)
            : base(oemDesign_, string.Empty, string.Empty, mergeAction_, mergeIndex_, shortCurtKeys_, menuImage_)
        {
            InitInstance();
        }

        private void InitInstance()
        {
            // Called at the end of each constructor, after SimpleMenuItem's own setup, so the item
            // is labelled before it is shown.
            OnUpdateText(this, new EventArgs());
        }
        #endregion

        #region - IView -
        protected override void OnUpdateText(object sender_, EventArgs eArgs_)
        {
            // Runs before the assignments so that these values win over anything the base sets.
            base.OnUpdateText(sender_, eArgs_);
            Text = MlaNode.MenuAction.SetToDefault.Text;
            ToolTipText = MlaNode.MenuAction.SetToDefault.ToolTipText;
            // Assigned on every text update, so an image passed to the five-argument constructor
            // is replaced once InitInstance runs.
            Image = Resources.ActionSetDefaultData;
        }
        #endregion
    }
}
