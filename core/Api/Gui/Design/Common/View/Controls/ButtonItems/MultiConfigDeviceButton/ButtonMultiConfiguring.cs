/*
 * Defines an action button bound to F6 whose caption is MlaNode.MultiConfigureDevice.ButtonText
 * with the @1 placeholder replaced by the key name. Every caption refresh, whether from
 * construction or from the Text setter, rebuilds that caption and reassigns the F6 ActionKeycode.
 */
using System;
using System.Windows.Forms;
using Taldetec.Api.Oem;
using Taldetec.Api.Gui.Design.Base.View.Controls.ActionButtonBase;

namespace Taldetec.Api.Gui.Design.Common.View.Controls.ButtonItems.MultiConfigDeviceButton
{
    public sealed class ButtonMultiConfiguring : ActionButtonBase
    {
        /// <summary>
        /// Static, so every instance of this button shares the same key.
        /// </summary>
        static Keys _keycode = Keys.F6;

        /// <summary>
        /// Text
        /// </summary>
        public string Text
        {
            get => base.Text;
            set
            {
                // The assigned value does not stick, because OnUpdateText replaces it with the
                // templated caption.
                base.Text = value;
                OnUpdateText(this, new EventArgs());
            }
        }
        /// <summary>
        /// ButtonMultiConfiguring
        /// </summary>
        /// <param name="oemDesign"></param>
        public ButtonMultiConfiguring(IOemDesign oemDesign) : base(oemDesign)
        {
            InitInstance();
        }

        /// <summary>
        /// InitInstance
        /// </summary>
        private void InitInstance()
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
            // Keys.F6.ToString() yields "F6", so each @1 in the template becomes F6, and a
            // template without @1 is used unchanged.
            base.Text = MlaNode.MultiConfigureDevice.ButtonText.Replace("@1", _keycode.ToString());
            ActionKeycode = _keycode;
        }
    }
}
