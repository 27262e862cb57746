/*
 * Tool strip button whose text and tooltip come from constructor arguments, with an optional merge
 * action, merge index and image forwarded to ToolStripButtonBase. All three constructors end in
 * the same InitInstance. OnUpdateText is an empty hook that the action buttons override to supply
 * localized text, tooltip and icon.
 */
using System.Drawing;
using System.Windows.Forms;
using Taldetec.Api.Gui.Design.Base.View.Controls.ToolStripButtonBase;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Design.Common.View.Controls.ToolStripItems {
    public class SimpleToolStripButton : ToolStripButtonBase {

        public SimpleToolStripButton(IOemDesign oemDesign, string text, string toolTipText)
          : base(oemDesign) {

            InitInstance(text, toolTipText);
        }

        public SimpleToolStripButton(IOemDesign oemDesign, string text, string toolTipText
                                                        , MergeAction mergeAction, int mergeIndex)
          : base(oemDesign, mergeAction, mergeIndex) {

            InitInstance(text, toolTipText);
        }

        public SimpleToolStripButton(IOemDesign oemDesign, string text, string toolTipText
                                                        , MergeAction mergeAction, int mergeIndex, Image menuImage)
          : base(oemDesign, mergeAction, mergeIndex, menuImage) {

            InitInstance(text, toolTipText);
        }

        private void InitInstance(string text, string toolTipText) {
            Text = text;
            ToolTipText = toolTipText;
        }

        protected override void PostInitialize(object sender_, System.EventArgs evArgs_) {
            base.PostInitialize(sender_, evArgs_);

            if (Owner != null) {
            }
        }

        /// <summary>
        /// Has no body, so a direct instance keeps its constructor text; overrides call it first
        /// and then overwrite Text, ToolTipText and Image.
        /// </summary>
        protected override void OnUpdateText(object  sender_, System.EventArgs eArgs_) {
            // Hook;
        }
    }
}
