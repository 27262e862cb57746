/*
 * Toolbar button for clearing device errors, labelled from the ClearErrors localization entry and
 * shown with the ActionClearErrors image.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Summary.Action_Definitions;
using Taldetec.Api.Gui.Properties;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Design.Common.View.Controls.ToolStripItems.ActionButton {
    public sealed class ResetErrorStatusButton : SimpleToolStripButton {
        public ResetErrorStatusButton(IOemDesign oemDesign_)
          : base(oemDesign_, string.Empty, string.Empty) {

            InitInstance();
        }

        public ResetErrorStatusButton(IOemDesign oemDesign_, MergeAction mergeAction_, int mergeIndex_)
          : base(oemDesign_, string.Empty, string.Empty, mergeAction_, mergeIndex_) {

            InitInstance();
        }

        /// <summary>
        /// Runs the text update once at construction; nothing else in this class sets the caption,
        /// so this is where the button first gets its label, tooltip and icon.
        /// </summary>
        private void InitInstance() {
            OnUpdateText(this, new EventArgs());
        }

        protected override void OnUpdateText(object sender_, EventArgs eArgs_) {
            base.OnUpdateText(sender_, eArgs_);

            Text = MlaNode.MenuAction.ClearErrors.Text;
            ToolTipText = MlaNode.MenuAction.ClearErrors.ToolTipText;
            Image = (Image)Resources.ActionClearErrors;
        }
    }
}
