/*
 * Defines an action button bound to F3 whose caption is MlaNode.ReadDeviceData.ButtonText with @1
 * replaced by the key name. The constructor refreshes the caption directly, and the Text setter
 * refreshes it again, so the caption and the F3 ActionKeycode are reset on each assignment.
 */
using System;
using System.Windows.Forms;
using Taldetec.Api.Oem;
using Taldetec.Api.Gui.Design.Base.View.Controls.ActionButtonBase;

namespace Taldetec.Api.Gui.Design.Common.View.Controls.ButtonItems.ReadDeviceButton
{
    public sealed class ButtonReadOut : ActionButtonBase
    {
        /// <summary>
        /// Static and shared by all instances, so changing it alters the key shown and assigned by
        /// every later refresh.
        /// </summary>
        static Keys _keycode = Keys.F3;
        /// <summary>
        /// Text
        /// </summary>
        public string Text
        {
            get => base.Text;
            set
            {
                base.Text = value;
                OnUpdateText(this, new EventArgs());
            }
        }

        /// <summary>
        /// ButtonReadOut
        /// </summary>
        /// <param name="oemDesign"></param>
        public ButtonReadOut(IOemDesign oemDesign) : base(oemDesign)
        {
            OnUpdateText(this, new EventArgs());
        }
        /// <summary>
        /// PostInitialize
        /// </summary>
        /// <param name="sender_"></param>
        /// <param name="evArgs_"></param>
        protected override void PostInitialize(object sender_, EventArgs evArgs_)
        {
            base.PostInitialize(sender_, evArgs_);
            if (Parent != null) { }
        }
        /// <summary>
        /// OnUpdateText
        /// </summary>
        /// <param name="sender_"></param>
        /// <param name="evArgs_"></param>
        protected override void OnUpdateText(object sender_, EventArgs evArgs_)
        {
            base.OnUpdateText(sender_, evArgs_);
            // Keys.F3 prints as "F3", so a template holding @1 shows F3 in that spot, and Replace
            // changes every occurrence.
            base.Text = MlaNode.ReadDeviceData.ButtonText.Replace("@1", _keycode.ToString());
            ActionKeycode = _keycode;
        }
        /// <summary>
        /// OnEnabledChanged
        /// </summary>
        /// <param name="e"></param>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
        }
    }
}
