/*
 * A TextBox that holds only space, '.', '@', '_', digits and uppercase ASCII letters. Values
 * assigned through Text are filtered quietly. A user edit that introduces any other character is
 * undone in OnTextChanged, which restores the last valid text and selection. The click and key
 * handlers keep that saved selection up to date, so the caret returns to where it was before the
 * rejected edit.
 */
using System;
using System.Windows.Forms;

namespace Taldetec.Api.Gui.Editors
{
    public class AllowedCharsTextBox : TextBox
    {
        /// <summary>
        /// Lowercase letters are not in the set, so typing 'a' is rejected rather than converted to
        /// upper case.
        /// </summary>
        private const string StrAllowedChars = " .@_0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
        private int _iLastValidSelectionStart;
        private int _iLastValidSelectionLength;
        private String _strLastValidText = "";
        /// <summary>
        /// Re-entrancy guard, needed because restoring base.Text inside OnTextChanged raises
        /// TextChanged again.
        /// </summary>
        private bool _fValidating;

        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                // Example: assigning "ab-12 C" stores "12 C". The assignment to base.Text then
                // passes through OnTextChanged, which records it as the last valid text.
                string strFilteredText = "";
                string strInput = value;
                for (int ixChar = 0; ixChar < strInput.Length; ++ixChar)
                {
                    char c = strInput[ixChar];
                    if (StrAllowedChars.IndexOf(c) >= 0)
                    {
                        strFilteredText += c.ToString();
                    }
                }
                base.Text = strFilteredText;
            }
        }

        /// <summary>
        /// One disallowed character anywhere in the text rejects the whole change; for example,
        /// "AB" followed by a pasted "c" gives "ABc", which reverts to "AB". base.OnTextChanged
        /// runs only for accepted text, so TextChanged subscribers see neither the rejected text
        /// nor the revert.
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            if (_fValidating)
                return;

            try
            {
                _fValidating = true;
                string strProposedText = base.Text;
                for (int ixChar = 0; ixChar < strProposedText.Length; ++ixChar)
                {
                    char c = strProposedText[ixChar];
                    if (StrAllowedChars.IndexOf(c) < 0 )
                    {
                        //invalid change! revert to whatever we had before...
                        base.Text = _strLastValidText;
                        SelectionStart = _iLastValidSelectionStart;
                        SelectionLength = _iLastValidSelectionLength;
                        return;
                    }
                }


                _strLastValidText = base.Text;
                _iLastValidSelectionStart = SelectionStart;
                _iLastValidSelectionLength = SelectionLength;
                base.OnTextChanged(e);
            }
            finally
            {
                _fValidating = false;
            }
        }



        protected override void OnClick(EventArgs e)
        {
            _iLastValidSelectionStart = SelectionStart;
            _iLastValidSelectionLength = SelectionLength;
            base.OnClick(e);
        }

        protected override void OnKeyDown(KeyEventArgs key)
        {

            // The selection is saved only while the text still matches the last valid text, so a
            // position taken from a text that has not been validated is never restored.
            if (base.Text == _strLastValidText)
            {
                _iLastValidSelectionStart = SelectionStart;
                _iLastValidSelectionLength = SelectionLength;
            }
            base.OnKeyDown(key);
        }

        protected override void OnKeyUp(KeyEventArgs key)
        {
            if (base.Text == _strLastValidText)
            {
                _iLastValidSelectionStart = SelectionStart;
                _iLastValidSelectionLength = SelectionLength;
            }
            base.OnKeyUp(key);
        }
    }
}
