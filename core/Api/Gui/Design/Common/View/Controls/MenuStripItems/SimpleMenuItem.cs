/*
 * Provides a menu item with a fixed caption and tooltip taken from constructor arguments. Its five
 * constructors differ only in which merge action, merge index, shortcut keys and image they
 * forward to ToolStripMenuItemBase, and each then assigns text and tooltip. OnUpdateText is
 * overridden with no body, so subclasses that want localized captions override it again and set
 * their own text after calling the base.
 */
using System.Drawing;
using System.Windows.Forms;
using Taldetec.Api.Gui.Design.Base.View.Controls.ToolStripMenuItemBase;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Design.Common.View.Controls.MenuStripItems {
    public class SimpleMenuItem : ToolStripMenuItemBase {
        public SimpleMenuItem(IOemDesign oemDesign, string text, string toolTipText)
          : base(oemDesign) {

            InitInstance(text, toolTipText);
        }

        public SimpleMenuItem(IOemDesign oemDesign, string text, string toolTipText
                            , MergeAction mergeAction, int mergeIndex)
          : base(oemDesign, mergeAction, mergeIndex) {

            InitInstance(text, toolTipText);
        }

        public SimpleMenuItem(IOemDesign oemDesign, string text, string toolTipText
                            , MergeAction mergeAction, int mergeIndex
                            , Keys shortCurtKeys)
          : base(oemDesign, mergeAction, mergeIndex, shortCurtKeys) {

            InitInstance(text, toolTipText);
        }

        public SimpleMenuItem(IOemDesign oemDesign, string text, string toolTipText
                            , MergeAction mergeAction, int mergeIndex
                            , Image menuImage)
          : base(oemDesign, mergeAction, mergeIndex, menuImage) {

            InitInstance(text, toolTipText);
        }

        public SimpleMenuItem(IOemDesign oemDesign, string text, string toolTipText
                            , MergeAction mergeAction, int mergeIndex
                            , Keys shortCurtKeys, Image menuImage)
          : base(oemDesign, mergeAction, mergeIndex, shortCurtKeys, menuImage) {

            InitInstance(text, toolTipText);
        }

        /// <summary>
        /// This runs after the base constructor has finished, so these values replace any text the
        /// base may have set.
        /// </summary>
        private void InitInstance(string text, string toolTipText) {
            Text = text;
            ToolTipText = toolTipText;
        }

        protected override void PostInitialize(object sender_, System.EventArgs eArgs_) {
            base.PostInitialize(sender_, eArgs_);

            if (Parent != null) {
            }
        }

        /// <summary>
        /// Has no body, so a plain instance keeps the caption given to its constructor whenever
        /// this method is called; derived items call it first and then assign their own text.
        /// </summary>
        protected override void OnUpdateText(object sender_, System.EventArgs eArgs_) {
        }
    }
}
