/*
 * A toolbar action button whose caption is the localized single-device configure text, with the
 * "@1" placeholder replaced by the name of its shortcut key. It also sets its action key to that
 * same key. OnUpdateText rebuilds the caption at construction and again each time Text is
 * assigned.
 */
using System;
using System.Windows.Forms;
using Taldetec.Api.Gui.Design.Base.View.Controls.ActionButtonBase;
using Taldetec.Api.Gui.Design.Common.View.Controls.LabelItems;
using Taldetec.Api.Oem;
using Taldetec.Api.Gui.Properties;


namespace Taldetec.Api.Gui.Design.Common.View.Controls.ButtonItems.SingleConfigDeviceButton
{ 
    public sealed class ButtonConfiguring : ActionButtonBase
    {
        #region - Var(s) -

        private static Keys _keycode = Keys.F4;

        #endregion

        public new string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value; 
                // The assigned value lasts only until this call, which overwrites base.Text with
                // the localized caption.
                OnUpdateText(this, new EventArgs()); 
            }
        }

        #region Constructors

        public ButtonConfiguring(IOemDesign oemDesign_)
            :base(oemDesign_)
        {    
            OnUpdateText(this, new EventArgs());
        }
        #endregion

        #region - IViewInitialize -
        protected override void PostInitialize(object sender_, EventArgs evArgs_)
        {
            base.PostInitialize(sender_, evArgs_);

            if (Parent != null)
            {

            }
        }
        #endregion

        #region - IView -

        protected override void OnUpdateText(object sender_, EventArgs evArgs_)
        {
            base.OnUpdateText(sender_, evArgs_);
            // Writes base.Text rather than Text, so the new setter, which calls back into this
            // method, is not reentered.
            base.Text = MlaNode.SingleConfigureDevice.ButtonText.Replace("@1", _keycode.ToString());
            
            // Keeps the action key in step with the key name shown in the caption.
            ActionKeycode = _keycode;   
        }
        #endregion
    }
}
