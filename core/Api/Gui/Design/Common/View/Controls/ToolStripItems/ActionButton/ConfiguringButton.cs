/*
 * Toolbar button for configuring a single device; the empty text it is constructed with is
 * replaced at once by OnUpdateText with the SingleConfigureDevice caption and tooltip and the
 * ActionConfigureDevice image.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Summary.Action_Definitions;
using Taldetec.Api.Gui.Properties;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Design.Common.View.Controls.ToolStripItems.ActionButton {
    public sealed class ConfiguringButton : SimpleToolStripButton {
        public ConfiguringButton(IOemDesign oemDesign_)
          : base(oemDesign_, string.Empty, string.Empty) {

            InitInstance();
        }

        public ConfiguringButton(IOemDesign oemDesign_, MergeAction mergeAction_, int mergeIndex_)
          : base(oemDesign_, string.Empty, string.Empty, mergeAction_, mergeIndex_) {

            InitInstance();
        }

        private void InitInstance() {
            // This call is needed because the base constructor sets Text and ToolTipText to the
            // empty strings passed above; without it the button would show no caption or icon.
            OnUpdateText(this, new EventArgs());
        }

        protected override void OnUpdateText(object sender_, EventArgs eArgs_) {
            base.OnUpdateText(sender_, eArgs_);

            Text = MlaNode.MenuAction.SingleConfigureDevice.Text;
            ToolTipText = MlaNode.MenuAction.SingleConfigureDevice.ToolTipText;
            Image = (Image)Resources.ActionConfigureDevice;
        }
    }
}
