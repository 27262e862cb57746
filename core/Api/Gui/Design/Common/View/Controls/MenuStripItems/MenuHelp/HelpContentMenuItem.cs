/*
 * Builds a help menu item whose caption is a plugin name followed by a localized help-content
 * text. Each of the four constructors hands empty text and tooltip to SimpleMenuItem, along with
 * whatever merge, shortcut and image settings it receives. It then stores the plugin name and
 * applies the caption itself, so the name has to be in place before OnUpdateText runs.
 */
using System.Windows.Forms;
using Taldetec.Api.Gui.Design.Common.View.Controls.MenuStripItems;
using Taldetec.Api.Oem;
using System.Drawing;

namespace Taldetec.Api.Gui.Design.Common.View.Controls.MenuStripItems.MenuHelp {
    public sealed class HelpContentMenuItem : SimpleMenuItem {
        public HelpContentMenuItem(string pluginName_, IOemDesign oemDesign_)
          : base(oemDesign_, string.Empty, string.Empty) {

            InitInstance(pluginName_);
        }

        public HelpContentMenuItem(string pluginName_, IOemDesign oemDesign_
                                   , MergeAction mergeAction_, int mergeIndex_)
          : base(oemDesign_, string.Empty, string.Empty, mergeAction_, mergeIndex_) {

            InitInstance(pluginName_);
        }

        public HelpContentMenuItem(string pluginName_, IOemDesign oemDesign_
                                   , MergeAction mergeAction_, int mergeIndex_, Keys shortCurtKeys_)
          : base(oemDesign_, string.Empty, string.Empty, mergeAction_, mergeIndex_, shortCurtKeys_) {

            InitInstance(pluginName_);
        }

        public HelpContentMenuItem(string pluginName_, IOemDesign oemDesign_
                                   , MergeAction mergeAction_, int mergeIndex_
                                   , Keys shortCurtKeys_, Image menuImage_)
          : base(oemDesign_, string.Empty, string.Empty, mergeAction_, mergeIndex_, shortCurtKeys_, menuImage_) {

            InitInstance(pluginName_);
        }

        /// <summary>
        /// The name is stored before OnUpdateText is called; in the other order string.Format would
        /// see null and the caption would hold only the localized part.
        /// </summary>
        private void InitInstance(string pluginName_) {
            _deviceName = pluginName_;

            OnUpdateText(this, new System.EventArgs());
        }

        protected override void PostInitialize(object sender_, System.EventArgs eArgs_) {
            base.PostInitialize(sender_, eArgs_);

            if (Parent != null) {
            }
        }

        protected override void OnUpdateText(object sender_, System.EventArgs eArgs_) {
            base.OnUpdateText(sender_, eArgs_);

            // No separator is inserted: a name of Meter and a localized text of Help gives
            // MeterHelp, so any spacing must come from the localized entry. The base override in
            // SimpleMenuItem does nothing, so only this method sets the caption.
            Text = string.Format("{0}{1}", _deviceName, MlaNode.MenuHelp.HelpContentDevice.Text); 
            ToolTipText = MlaNode.MenuHelp.HelpContentDevice.ToolTipText;
        }

        private string _deviceName;
    }
}
