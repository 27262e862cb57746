// Stand-in for DevExpress (not the real library): DevExpress.XtraEditors.TextEdit, a text box whose
// edit value follows the typed text.
namespace DevExpress.XtraEditors {
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Mask;
    using DevExpress.XtraEditors.Repository;

    public class TextEdit : BaseEdit {
        #region fields
        private readonly TextBox _textBox;
        private bool _updatingText;
        #endregion

        #region constructors
        public TextEdit() {
            _textBox = new TextBox { Dock = DockStyle.Fill };
            _textBox.TextChanged += OnTextBoxTextChanged;
            HookInnerControl(_textBox);
            Controls.Add(_textBox);
            Height = _textBox.PreferredHeight + Padding.Vertical;
            OnPropertiesChanged();
        }
        #endregion

        #region events
        /// <summary>Up/Down keys ask to spin the value; Handled stops the editor's own step.</summary>
        public event SpinEventHandler Spin;
        #endregion

        #region properties
        public new RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)base.Properties; } }

        public override string EditorTypeName { get { return "TextEdit"; } }

        public override string Text {
            get { return _textBox != null ? _textBox.Text : base.Text; }
            set {
                if (_textBox == null) {
                    base.Text = value;
                } else {
                    EditValue = value;
                }
            }
        }

        /// <summary>The text box inside the editor.</summary>
        protected TextBox MaskBox { get { return _textBox; } }
        #endregion

        #region methods
        protected override RepositoryItem CreateDefaultProperties() {
            return new RepositoryItemTextEdit();
        }

        private void OnTextBoxTextChanged(object sender_, EventArgs evArgs_) {
            if (_updatingText) {
                return;
            }
            SetEditValueFromUser(_textBox.Text);
        }

        protected override void UpdateDisplay() {
            if (_textBox == null) {
                return;
            }
            _updatingText = true;
            try {
                _textBox.Text = GetDisplayText();
            } finally {
                _updatingText = false;
            }
        }

        protected override void OnPropertiesChanged() {
            if (_textBox == null) {
                return;
            }
            _textBox.ReadOnly = Properties.ReadOnly || !IsTextEditable();
            _textBox.BorderStyle = InplaceMode || Properties.BorderStyle == BorderStyles.NoBorder
                ? BorderStyle.None : BorderStyle.Fixed3D;
            base.OnPropertiesChanged();
        }

        /// <summary>Whether the user can type in the text box.</summary>
        protected virtual bool IsTextEditable() {
            return true;
        }

        /// <summary>
        /// Only the Up and Down keys raise Spin in this stub, while DevExpress's TextEdit also
        /// raises it when the mouse wheel turns.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs evArgs_) {
            base.OnKeyDown(evArgs_);
            if (!evArgs_.Handled && !evArgs_.Alt && (evArgs_.KeyCode == Keys.Up || evArgs_.KeyCode == Keys.Down)) {
                DoSpin(evArgs_.KeyCode == Keys.Up);
                evArgs_.Handled = true;
            }
        }

        /// <summary>A numeric mask lets only digits, signs and separators be typed.</summary>
        protected override void OnKeyPress(KeyPressEventArgs evArgs_) {
            base.OnKeyPress(evArgs_);
            if (evArgs_.Handled || Properties.Mask.MaskType != MaskType.Numeric || char.IsControl(evArgs_.KeyChar)) {
                return;
            }
            NumberFormatInfo format = (Properties.Mask.Culture ?? CultureInfo.CurrentCulture).NumberFormat;
            string key = evArgs_.KeyChar.ToString();
            evArgs_.Handled = !(char.IsDigit(evArgs_.KeyChar) || key == format.NumberDecimalSeparator
                                || key == format.NegativeSign || key == format.NumberGroupSeparator);
        }

        /// <summary>Raises Spin and, unless a handler handled it, steps the value.</summary>
        public void DoSpin(bool isUp_) {
            if (Properties.ReadOnly) {
                return;
            }
            var evArgs = new SpinEventArgs(isUp_);
            OnSpin(evArgs);
            if (!evArgs.Handled) {
                DoSpinStep(isUp_);
            }
        }

        protected virtual void OnSpin(SpinEventArgs evArgs_) {
            SpinEventHandler handler = Spin;
            if (handler != null) handler(this, evArgs_);
        }

        /// <summary>The editor's own step; a plain text has none.</summary>
        protected virtual void DoSpinStep(bool isUp_) {
        }

        /// <summary>Refuses text that does not fit the mask, and empty text when nulls are not allowed.</summary>
        protected override void OnValidating(CancelEventArgs evArgs_) {
            string text = _textBox.Text;
            bool fits = Properties.Mask.IsMatch(text)
                        && !(Properties.AllowNullInput == DefaultBoolean.False && text.Length == 0);
            if (!fits) {
                evArgs_.Cancel = true;
                ErrorText = Localizer.Active.GetLocalizedString(StringId.InvalidValueText);
            }
            base.OnValidating(evArgs_);
        }
        #endregion
    }
}
