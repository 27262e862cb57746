/*
 * Hosts a single-line hex text box for editing an AES key byte by byte, with OK and Cancel
 * buttons. Keyboard and mouse handlers keep the caret on a one-character selection over a valid
 * hex sign, skipping separators, and typed signs overwrite that character instead of inserting, so
 * the text length never changes. OK parses the text back into bytes, stores them in AESKey and
 * raises the data-select event. Cancel only raises the close-editor event. A paint-message hook
 * moves focus into the text box while no other control holds it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Taldetec.Data.Editors.Events;
using Taldetec.Data.Editors.EDITOR_DATA_TYPES;
using Taldetec.Api;
using Taldetec.Api.Data;
using Taldetec.Api.Tools;

namespace Taldetec.Data.Editors.AESKey
{
    internal class AESEditorControl : UserControl
    {
        #region Field

        /// <summary>
        /// Windows message sent when a control is asked to draw its client area into a given device
        /// context; WndProc reacts to it to pull focus into the text box.
        /// </summary>
        private const int WM_PRINTCLIENT = 0x0318;

        private byte[] _aesKey;
        private bool _dirty;
        /// <summary>
        /// Text captured whenever CurrentData gets a non-empty value; OnResetData restores it.
        /// </summary>
        private string _initialData;
        private string _currentData;
        /// <summary>
        /// Set once the focus grab in WndProc succeeds, so it stops retrying; OnLeave clears it so
        /// the grab can happen again.
        /// </summary>
        private bool _bFocus;

        private Taldetec.Api.Gui.Elements.Buttons.ButtonOk      btnOK;
        private Taldetec.Api.Gui.Elements.Buttons.ButtonCancel  btnCancel;
        private Label   lbNameAESKey;
        private TextBox tbData;

        #endregion

        #region Property

        /// <summary>
        /// Setting the key also renders it into the text box through PrintValue, replacing any
        /// edited text. The value must not be null, because PrintValue reads its Length.
        /// </summary>
        public byte[] AESKey
        {
            get
            {
                return _aesKey;
            }
            set
            {
                tbData.Focus();
                _aesKey = value;
                PrintValue();
            }
        }

        /// <summary>
        /// Gibt an, ob die Daten des Editors geändert wurden.
        /// </summary>
        [Category("Editor"),
        Description("Bestimmt, ob die Daten des Editors geändert wurden.")]
        public bool Dirty
        {
            get
            {
                return _dirty;
            }
            set
            {
                _dirty = value;
            }
        }

        /// <summary>
        /// Liefert die aktuellen Daten des Editors, oder legt sie fest.
        /// </summary>
        [Category("Editor"),
        Description("Liefert die aktuellen Daten des Editors, oder legt sie fest.")]
        string CurrentData
        {
            get
            {
                return _currentData;
            }
            set
            {
                // A non-empty value locks MaxLength to its own length, since overwrite-only
                // editing must keep the layout fixed. Null or empty leaves the text untouched and
                // only restores the TextBox default limit of 32767.
                if (!String.IsNullOrEmpty(value))
                {
                    _currentData = value;
                    tbData.MaxLength = value.Length; //Get the length of string.

                    _initialData = _currentData;

                    tbData.Text = _currentData;
                }
                else
                {
                    tbData.MaxLength = 32767;
                }
            }
        }

        /// <summary>
        /// Gibt die maximale Anzahl von Zeichen an, die im Bearbeitungsfeld eingegeben werden können.
        /// </summary>
        [Category("Editor"),
        Description("Gibt die maximale Anzahl von Zeichen an, die im Bearbeitungsfeld eingegeben werden können.")]
        public int MaxLength
        {
            get
            {
                return tbData.MaxLength;
            }
            set
            {
                tbData.MaxLength = value;
            }
        }

        /// <summary>
        /// Liefert eine Zeichenkette mit gültigen Eingabezeichen, oder legt sie fest.
        /// </summary>
        [Category("Editor"),
        Description("Liefert eine Zeichenkette mit gültigen Eingabezeichen, oder legt sie fest.")]
        string ValidCharacters
        {
            get;
            set;
        }

        /// <summary>
        /// Gibt die Beschriftung des Editors an.
        /// </summary>
        [Category("Editor"),
        Description("Gibt die Beschriftung des Editors an.")]
        public string Title
        {
            get
            {
                return lbNameAESKey.Text;
            }
            set
            {
                lbNameAESKey.Text = value;
            }
        }

        /// <summary>
        /// Gibt an, ob alle Zeichen beibehalten, oder in Groß- bzw. Kleinbuchstaben konvertiert werden.
        /// </summary>
        [Category("Editor"),
        Description("Gibt an, ob alle Zeichen beibehalten, oder in Groß- bzw. Kleinbuchstaben konvertiert werden.")]
        CharacterCasing DataCasing
        {
            get
            {
                return tbData.CharacterCasing;
            }
            set
            {
                tbData.CharacterCasing = value;
            }
        }

        #endregion

        enum Orientation
        {
            Left,
            Right,
        }

        private System.ComponentModel.IContainer components = null;

        #region Initialize

        /// <summary>
        /// InitializeComponent must run first, because InitInstance and Initialize use tbData and
        /// the label it creates. The settings helper is applied only after the defaults are set.
        /// </summary>
        public AESEditorControl()
        {
            InitializeComponent();
            InitInstance();
            Initialize();

            OemSettingsForEditor.SetOemSettings(this.Controls);
            OemSettingsForEditor.SetOemSettings(this);
        }

        private void InitInstance()
        {
            // Bind events handler
            tbData.Enter            += OnDataEnter;
            // Click and Enter share one handler, so both a focus change and a click put the
            // selection on the first valid character; MouseClick then moves it to the clicked
            // spot.
            tbData.TextChanged      += OnDataTextChanged;
            tbData.Click            += OnDataEnter;
            tbData.MouseClick       += OnDataMouseClick;
            tbData.KeyDown          += OnDataKeyDown;

            tbData.SelectionStart = 0;
            tbData.SelectionLength = 0;
            // IsValidSign uses this set for every keyboard and navigation check. Both cases are
            // listed, although the upper casing set below turns typed letters into capitals.
            ValidCharacters = "abcdefABCDEF0123456789";

            // Sets a template of 47 characters (16 two-digit groups with single spaces), so
            // MaxLength becomes 47.
            CurrentData = "00 00 00 00 00 00 00 00 00 00 00 00 00 00 00 00";
            DataCasing = CharacterCasing.Upper;
        }

        private void Initialize()
        {
            tbData.KeyPress     += OnDataKeyPress;

            // Replaces the designer label text with the result of ml.ml_string.
            lbNameAESKey.Text = ml.ml_string(6032, "AES key:");
        }

#endregion

        // Events

        private void OnResetData(object sender_, EventArgs evArgs_)
        {
            CurrentData = _initialData;
            tbData.Select();
        }

        private void OnDataEnter(object sender_, EventArgs evArgs_)
        {
            SelectCharacter(0, Orientation.Right);
        }

        private void OnDataTextChanged(object sender_, EventArgs evArgs_)
        {
        }

        private void OnDataMouseClick(object sender_, MouseEventArgs evArgs_)
        {
            int position = tbData.GetCharIndexFromPosition(new Point(evArgs_.X, evArgs_.Y));
            SelectCharacter(position, Orientation.Right);
        }

        private void OnDataKeyDown(object sender_, KeyEventArgs evArgs_)
        {
            // Navigation keys move the one-character selection instead of the caret. Delete,
            // Backspace, Return and Tab are swallowed, because removing a character would break
            // the fixed layout.
            switch (evArgs_.KeyData)
            {
                case Keys.Home:
                    evArgs_.Handled = true;
                    SelectCharacter(0, Orientation.Right);
                    break;

                case Keys.End:
                    evArgs_.Handled = true;
                    SelectCharacter(tbData.TextLength, Orientation.Left);
                    break;

                case Keys.Left:
                    evArgs_.Handled = true;
                    SelectCharacter(tbData.SelectionStart, Orientation.Left);
                    break;

                case Keys.Right:
                    evArgs_.Handled = true;
                    SelectCharacter(tbData.SelectionStart + 1, Orientation.Right);
                    break;

                case Keys.Delete:
                    evArgs_.Handled = true;
                    evArgs_.SuppressKeyPress = true;
                    break;

                case Keys.Back:
                    evArgs_.Handled = true;
                    evArgs_.SuppressKeyPress = true;
                    break;

                case Keys.Return:
                    evArgs_.Handled = true;
                    evArgs_.SuppressKeyPress = true;
                    break;

                case Keys.Tab:
                    evArgs_.Handled = true;
                    evArgs_.SuppressKeyPress = true;
                    break;

                default:
                    // A valid hex sign typed without modifiers is left unsuppressed, so KeyPress
                    // still fires and does the overwrite. Any other key, or a Shift or Ctrl
                    // combination, is suppressed before it reaches KeyPress.
                    String key = Convert.ToChar(evArgs_.KeyValue).ToString(System.Globalization.CultureInfo.InvariantCulture);
                    if (evArgs_.Modifiers == 0 && IsValidSign(key))
                        evArgs_.Handled = true;
                    else
                    {
                        evArgs_.Handled = true;
                        evArgs_.SuppressKeyPress = true;
                    }
                    break;
            }
        }
        private void OnDataKeyPress(object sender_, KeyPressEventArgs evArgs_)
        {
            // Overwrites the character at the selection start instead of inserting. Example: "AB
            // CD" with index 1 and 'F' typed gives "AF CD". The selection then moves to index 2,
            // finds a space, and skips on to 'C' at index 3.
            if (IsValidSign(evArgs_.KeyChar.ToString(System.Globalization.CultureInfo.InvariantCulture)))
            {
                int index = tbData.SelectionStart;
                tbData.Text = tbData.Text.Substring(0, index)
                         + evArgs_.KeyChar.ToString()
                         + tbData.Text.Substring(index + 1);
                SelectCharacter(index + 1, Orientation.Right);
                evArgs_.Handled = true;
            }
        }

        private void OkClick(object sender_, EventArgs evArgs_)
        {
            // Hyphens are removed before parsing; any other separators are left for
            // HexStringToBytes to handle.
            String source = tbData.Text.Replace("-","");
            // Assigning through the property re-renders the parsed key, so the text shows the
            // stored bytes before listeners are notified.
            this.AESKey = Taldetec.Api.Data.Convertor.HexStringToBytes(source);
            EventHandlerEditors.InvokeDataSelect(this, new EventArgs());
        }

        private void CancelClick(object sender_, EventArgs evArgs_)
        {
            EventHandlerEditors.InvokeCloseEditor(this, new EventArgs());
        }

        /// <summary>
        /// Clamps the position into 0..TextLength, then lets the direction overload adjust it and
        /// skip separators.
        /// </summary>
        private void SelectCharacter(int position_, Orientation direction_)
        {
            if (position_ < 0)
                position_ = 0;
            else if (position_ > tbData.TextLength)
                position_ = tbData.TextLength;

            tbData.SelectionStart = position_;

            SelectCharacter(direction_);

            return;
        }

        /// <summary>
        /// Left steps one back from the start. Right keeps the start, but pulls it back to the last
        /// index when it sits at the end. When the character there is not a hex sign, the method
        /// recurses in the same direction. Example: on "AB CD" Left from index 3 tries the space at
        /// 2, recurses, and lands on 'B' at 1. Right from index 2 skips to 'C' at 3.
        /// </summary>
        private void SelectCharacter(Orientation direction_)
        {
            int position = tbData.SelectionStart;

            if (direction_ == Orientation.Left)
                position--;
            else if (direction_ == Orientation.Right)
            {
                if (!(position < tbData.TextLength))
                    position = tbData.TextLength - 1;
            }

            if (position < 0)
                position = 0;

            tbData.SelectionStart = position;

            String character = GetCharFromIndex(position);

            if (IsValidSign(character) == false)
            {
                if (direction_ == Orientation.Left)
                {
                    SelectCharacter(position, Orientation.Left);
                }
                else
                {
                    SelectCharacter(position + 1, Orientation.Right);
                }
            }

            // Runs after any recursion has moved SelectionStart, so it selects the final valid
            // character; the one-character highlight is what marks the overwrite target.
            tbData.Select(tbData.SelectionStart, 1);
        }

        private String GetCharFromIndex(int index_)
        {
            if (index_ < 0)
                index_ = 0;
            else if (index_ > tbData.TextLength)
                index_ = tbData.TextLength;

            // Empty text yields an empty string. IsValidSign then treats it as valid, because
            // Contains matches an empty string, so the recursion stops.
            if (String.IsNullOrEmpty(tbData.Text))
            {
                return String.Empty;
            }
            return tbData.Text.Substring(index_, 1);
        }

        private bool IsValidSign(String sign_)
        {
            return ValidCharacters.Contains(sign_);
        }
        
        private void PrintValue()
        {
            tbData.Text = Convertor.BytesToHexString(_aesKey, _aesKey.Length, true);
        }
        
        protected override void OnLeave(EventArgs evArgs_)
        {
            base.OnLeave(evArgs_);

            _bFocus = false;
        }

        /// <summary>
        /// After the base paints, WM_PRINTCLIENT is used as a trigger to focus the text box. This
        /// happens only while the grab has not yet succeeded, the text box is unfocused, and the
        /// child reported as focused is absent or a Button.
        /// </summary>
        protected override void WndProc(ref Message m_)
        {
            base.WndProc(ref m_);

            if (m_.Msg == WM_PRINTCLIENT)
            {
                if (_bFocus == false)
                {
                    Control ctrlFocus = (Control)this.tbData;

                    if (ctrlFocus != null && ctrlFocus.Focused == false)
                    {
                        Control ctrlChild = Utils.GetFocusedChildCtrl(this);

                        if (ctrlChild == null || ctrlChild is Button == true)
                        {
                            ctrlFocus.Select();
                            // Stores whether Select actually gave focus, so a failed attempt is
                            // retried on the next WM_PRINTCLIENT.
                            _bFocus = ctrlFocus.Focused;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Disposes the components container when present, then lets the base release the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the text box, label and buttons and wires the button clicks; the text box takes
        /// tab index 0 so it is first in order.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbData = new System.Windows.Forms.TextBox();
            this.lbNameAESKey = new System.Windows.Forms.Label();
            this.btnOK = new Taldetec.Api.Gui.Elements.Buttons.ButtonOk();
            this.btnCancel = new Taldetec.Api.Gui.Elements.Buttons.ButtonCancel();
            this.SuspendLayout();
            // 
            // tbData
            // 
            this.tbData.Font = new System.Drawing.Font("Arial", 9F);
            this.tbData.Location = new System.Drawing.Point(108, 10);
            this.tbData.Name = "tbData";
            this.tbData.ShortcutsEnabled = false;
            this.tbData.Size = new System.Drawing.Size(333, 21);
            this.tbData.TabIndex = 0;
            // 
            // lbNameAESKey
            // 
            this.lbNameAESKey.AutoSize = true;
            this.lbNameAESKey.Font = new System.Drawing.Font("Arial", 9F);
            this.lbNameAESKey.Location = new System.Drawing.Point(5, 13);
            this.lbNameAESKey.Name = "lbNameAESKey";
            this.lbNameAESKey.Size = new System.Drawing.Size(54, 15);
            this.lbNameAESKey.TabIndex = 10;
            this.lbNameAESKey.Text = "AES key:";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Font = new System.Drawing.Font("Arial", 9F);
            this.btnOK.Location = new System.Drawing.Point(89, 54);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(128, 25);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.OkClick);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("Arial", 9F);
            this.btnCancel.Location = new System.Drawing.Point(224, 54);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(128, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.CancelClick);
            // 
            // AESEditorControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lbNameAESKey);
            this.Controls.Add(this.tbData);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.Name = "AESEditorControl";
            this.Size = new System.Drawing.Size(446, 92);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
