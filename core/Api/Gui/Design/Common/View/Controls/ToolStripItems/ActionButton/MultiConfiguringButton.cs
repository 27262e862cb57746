/*
 * Toolbar button for configuring several devices at once. Whichever constructor is used, the
 * caption, tooltip and ActionConfigureMultiDevices image come from OnUpdateText rather than from
 * constructor arguments.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Summary.Action_Definitions;
using Taldetec.Api.Gui.Properties;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Design.Common.View.Controls.ToolStripItems.ActionButton {
    public sealed class MultiConfiguringButton : SimpleToolStripButton {
        public MultiConfiguringButton(IOemDesign oemDesign_)
          : base(oemDesign_, string.Empty, string.Empty) {

            InitInstance();
        }

        public MultiConfiguringButton(IOemDesign oemDesign_, MergeAction mergeAction_, int mergeIndex_)
          : base(oemDesign_, string.Empty, string.Empty, mergeAction_, mergeIndex_) {

            InitInstance();
        }

        private void InitInstance() {
            OnUpdateText(this, new EventArgs());
        }

        protected override void OnUpdateText(object sender_, EventArgs eArgs_) {
            base.OnUpdateText(sender_, eArgs_);

            Text = MlaNode.MenuAction.MultiConfigureDevice.Text;
            ToolTipText = MlaNode.MenuAction.MultiConfigureDevice.ToolTipText;
            // The cast throws InvalidCastException at run time if the resource is not an Image,
            // and since the constructor calls this method, construction would fail with it.
            Image = (Image)Resources.ActionConfigureMultiDevices;
        }
    }
}
