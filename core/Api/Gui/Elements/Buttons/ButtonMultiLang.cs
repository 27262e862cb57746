/*
 * Base class for dialog buttons that carry a caption and a DialogResult. InitBtn stores both and
 * applies them. OnHandleCreated applies them again, because in a constructor the button usually
 * has no form yet. On either pass a result other than None registers the button as its form's
 * AcceptButton or CancelButton, but only if that slot is still empty.
 */
using Taldetec.Api.MultiLang;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Taldetec.Api.Gui.Elements.Buttons
{
    [DesignerCategory("Code")]
    public class ButtonMultiLang : Button
    {
        /// <summary>
        /// Kept apart from the DialogResult property so SetParentFormButtons and CopyFrom can read
        /// the value passed to InitBtn.
        /// </summary>
        private DialogResult _dialogResult;
        private string _btnText;

        protected ButtonMultiLang() 
            : base()
        {
        }

        protected void InitBtn(DialogResult dialogResult, string text)
        {
            _dialogResult = dialogResult;
            DialogResult = dialogResult;
            _btnText = text;

            SetTextAndParentBtn();
        }

        /// <summary>
        /// Lets a button that was constructed before being added to a form register with that form
        /// once its handle exists.
        /// </summary>
        protected override void OnHandleCreated(EventArgs evArgs_)
        {
            base.OnHandleCreated(evArgs_);

            SetTextAndParentBtn();
        }

        private void SetTextAndParentBtn()
        {
            Text = _btnText;

            if (DialogResult != DialogResult.None)
            {
                SetParentFormButtons();
            }
        }

        private void SetParentFormButtons()
        {
            // Class Form is derived from ContainerControl.
            Form formToSet = Parent as Form ?? FindForm();

            if (formToSet != null)
            {
                // Abort, Cancel and No take the cancel slot, while OK and Yes take the accept
                // slot. Any other result, such as Retry, registers nothing. The first button to
                // register keeps the slot.
                switch (_dialogResult)
                {
                    case DialogResult.Abort:
                    case DialogResult.Cancel:
                    case DialogResult.No:
                        if (formToSet.CancelButton == null)
                        {
                            formToSet.CancelButton = this;
                        }
                        break;
                    case DialogResult.OK:
                    case DialogResult.Yes:
                        if (formToSet.AcceptButton == null)
                        {
                            formToSet.AcceptButton = this;
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// A null argument is ignored. Otherwise the other button's result and caption are copied,
        /// and the slot registration runs again.
        /// </summary>
        public void CopyFrom(ButtonMultiLang otherBtn_)
        {
            if (null == otherBtn_) return;

            InitBtn(otherBtn_._dialogResult, otherBtn_._btnText);
        }
    }
}
