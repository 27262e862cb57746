/*
 * Builds a 100-pixel-wide close button whose caption always comes from MlaNode.Close.Text and
 * which closes the form containing it when clicked. The constructor sets the width, the caption
 * and the click handler. PostInitialize later docks the button to the right edge once it has a
 * parent.
 */
using System;
using System.Windows.Forms;
using Taldetec.Api.Gui.Design.Base.View.Controls.ActionButtonBase;
using Taldetec.Api.Gui.Design.Common.View.Controls.ButtonItems.CloseViewButton.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Properties;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Design.Common.View.Controls.ButtonItems.CloseViewButton
{
    public sealed class CloseView : ActionButtonBase,
         ICloseView,
        IPropertyVisible,
        IPropertyEnabled,
        IPropertyTextWR
    {
        #region Public

        /// <summary>
        /// Text
        /// </summary>
        public string Text
        {
            get => base.Text;
            // Assigned text does not stick, because OnUpdateText overwrites it at once, so Text
            // always reads back the MlaNode.Close caption.
            set
            {
                base.Text = value;
                OnUpdateText(this, new EventArgs());
            }
        }
        #endregion

        public CloseView(IOemDesign oemDesign_) : base(oemDesign_)
        {
            InitInstance();
        }



        #region Instance processing



        /// <summary>
        /// InitInstance
        /// </summary>
        private void InitInstance()
        {
            Width = 100;
            OnUpdateText(this, new EventArgs());
            Click += OnCloseViewClick;
        }
        /// <summary>
        /// PostInitialize
        /// </summary>
        /// <param name="sender_"></param>
        /// <param name="evArgs_"></param>
        protected override void PostInitialize(object sender_, EventArgs evArgs_)
        {
            base.PostInitialize(sender_, evArgs_);
            if (Parent != null)
            {
                SuspendLayout();
                // Docking right only after a parent exists keeps the button at the far end of its
                // container, and Suspend/ResumeLayout batch the change into one layout pass.
                Dock = DockStyle.Right;
                ResumeLayout();
            }
        }

        protected override void OnUpdateText(object sender_, EventArgs evArgs_)
        {
            base.OnUpdateText(sender_, evArgs_);
            base.Text = MlaNode.Close.Text;
        }

        private void OnCloseViewClick(object sender_, EventArgs evArgs_)
        {
            // FindForm returns null while the button is not on a form, and in that case the click
            // does nothing.
            var form = FindForm();
            form?.Close();
        }
        #endregion
    }
}
