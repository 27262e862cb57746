/*
 * A help menu item whose text is the plugin name passed to its constructor, followed by the
 * localized MenuHelp.HelpSearchDevice text. Each constructor stores the name, subscribes to
 * VisibleChanged, then calls OnUpdateText. OnUpdateText builds the text, sets the tooltip and
 * makes the item visible.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Design.Common.View.Controls.MenuStripItems.MenuHelp
{
    public sealed class HelpSearchMenuItem : SimpleMenuItem
    {
        #region - Var(s) -

        /// <summary>
        /// Set from pluginName_ in InitInstance before the first text update. A null name formats
        /// as nothing, which leaves only the localized text.
        /// </summary>
        private string _deviceName;
        #endregion

        #region Constructors

        public HelpSearchMenuItem(string pluginName_, IOemDesign oemDesign_)
            : base(oemDesign_, string.Empty, string.Empty)
        {
            InitInstance(pluginName_);
        }

        public HelpSearchMenuItem(string pluginName_, IOemDesign oemDesign_, MergeAction mergeAction_, int mergeIndex_)
            : base(oemDesign_, string.Empty, string.Empty, mergeAction_, mergeIndex_)
        {
            InitInstance(pluginName_); 
        }

        public HelpSearchMenuItem(string pluginName_, IOemDesign oemDesign_, MergeAction mergeAction_, int mergeIndex_, Keys shortCurtKeys_)
            : base(oemDesign_, string.Empty, string.Empty, mergeAction_, mergeIndex_, shortCurtKeys_)
        {
            InitInstance(pluginName_); 
        }

        public HelpSearchMenuItem(string pluginName_, IOemDesign oemDesign_, MergeAction mergeAction_, int mergeIndex_, Keys shortCurtKeys_, Image menuImage_)
            : base(oemDesign_, string.Empty, string.Empty, mergeAction_, mergeIndex_, shortCurtKeys_, menuImage_)
        {
            InitInstance(pluginName_); 
        }

        private void InitInstance(string pluginName_)
        {
            // Must come before the OnUpdateText call below, which reads this field.
            _deviceName = pluginName_;

            VisibleChanged += HelpSearchDeviceMenuItemVisibleChanged;
            OnUpdateText(this, new EventArgs());
        }

        private void HelpSearchDeviceMenuItemVisibleChanged(object sender_, EventArgs eArgs_)
        {
        }
        #endregion

        #region - IViewInitialize -
        protected override void PostInitialize(object sender_, EventArgs eArgs_)
        {
            base.PostInitialize(sender_, eArgs_);

            if (Parent != null)
            {

            }
        }
        #endregion

        #region - IView -
        protected override void OnUpdateText(object sender_, EventArgs eArgs_)
        {
            base.OnUpdateText(sender_, eArgs_);
            // Plain concatenation with no separator: a name of "X" and a text of " search" give "X
            // search".
            Text = string.Format("{0}{1}", _deviceName, MlaNode.MenuHelp.HelpSearchDevice.Text);
            ToolTipText = MlaNode.MenuHelp.HelpSearchDevice.ToolTipText;

            // Every text update makes the item visible again, whatever Visible was set to before.
            Visible = true;
        }
        #endregion
    }
}
