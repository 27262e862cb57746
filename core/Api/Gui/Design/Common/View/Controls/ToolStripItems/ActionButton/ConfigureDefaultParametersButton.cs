/*
 * Toolbar button for the set-to-default action. Both constructors start with empty text and then
 * call OnUpdateText, which fills the caption, tooltip and icon from the MenuAction.SetToDefault
 * localization entry and a resource image.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Summary.Action_Definitions;
using Taldetec.Api.Gui.Properties;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Design.Common.View.Controls.ToolStripItems.ActionButton {
    public sealed class ConfigureDefaultParametersButton : SimpleToolStripButton {
        public ConfigureDefaultParametersButton(IOemDesign oemDesign_)
          : base(oemDesign_, string.Empty, string.Empty) {

            InitInstance();
        }

        public ConfigureDefaultParametersButton(IOemDesign oemDesign_, MergeAction mergeAction_, int mergeIndex_)
          : base(oemDesign_, string.Empty, string.Empty, mergeAction_, mergeIndex_) {

            InitInstance();
        }

        private void InitInstance() {
            OnUpdateText(this, new EventArgs());
        }

        /// <summary>
        /// All three properties are reassigned on each call, so calling it again re-reads the
        /// entry; the base hook does nothing, so these values are the final ones.
        /// </summary>
        protected override void OnUpdateText(object sender_, EventArgs eArgs_) {
            base.OnUpdateText(sender_, eArgs_);

            Text = MlaNode.MenuAction.SetToDefault.Text;
            ToolTipText = MlaNode.MenuAction.SetToDefault.ToolTipText;
            Image = (Image)Resources.ActionSetDefaultData;
        }
    }
}
