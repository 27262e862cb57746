/*
 * Toolbar button for reading data out of a device. The constructors pass empty text to
 * SimpleToolStripButton and then call OnUpdateText, which supplies the ReadDevice caption and
 * tooltip and the ActionReadDeviceData image. PostInitialize lets the base initialization run
 * first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Summary.Action_Definitions;
using Taldetec.Api.Gui.Properties;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Design.Common.View.Controls.ToolStripItems.ActionButton {
    public sealed class ReadOutButton : SimpleToolStripButton {
        public ReadOutButton(IOemDesign oemDesign_)
          : base(oemDesign_, string.Empty, string.Empty) {

            InitInstance();
        }

        public ReadOutButton(IOemDesign oemDesign_, MergeAction mergeAction_, int mergeIndex_)
          : base(oemDesign_, string.Empty, string.Empty, mergeAction_, mergeIndex_) {

            InitInstance();
        }

        private void InitInstance() {
            OnUpdateText(this, new EventArgs());
        }

        protected override void PostInitialize(object sender_, EventArgs evArgs_) {
            base.PostInitialize(sender_, evArgs_);

            if (Owner != null) {
            }
        }


        /// <summary>
        /// The base hook is called before the assignments, as in the other action buttons, so
        /// anything it set is overwritten by the ReadDevice entry and its image.
        /// </summary>
        protected override void OnUpdateText(object sender_, EventArgs eArgs_) {
            base.OnUpdateText(sender_, eArgs_);

            Text = MlaNode.MenuAction.ReadDevice.Text;
            ToolTipText = MlaNode.MenuAction.ReadDevice.ToolTipText;
            Image = (Image)Resources.ActionReadDeviceData;
        }
    }
}
