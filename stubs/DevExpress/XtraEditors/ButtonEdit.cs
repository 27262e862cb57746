// Stand-in for DevExpress (not the real library): DevExpress.XtraEditors.ButtonEdit, a text editor
// with the buttons of its Properties.Buttons at the right.
namespace DevExpress.XtraEditors {
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;

    public class ButtonEdit : TextEdit {
        #region fields
        private readonly List<Button> _buttonControls = new List<Button>();
        #endregion

        #region events
        public event ButtonPressedEventHandler ButtonPressed {
            add { Properties.ButtonPressed += value; }
            remove { Properties.ButtonPressed -= value; }
        }
        #endregion

        #region properties
        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }

        public override string EditorTypeName { get { return "ButtonEdit"; } }
        #endregion

        #region methods
        protected override RepositoryItem CreateDefaultProperties() {
            return new RepositoryItemButtonEdit();
        }

        protected override bool IsTextEditable() {
            return Properties.TextEditStyle == TextEditStyles.Standard;
        }

        protected override void OnPropertiesChanged() {
            if (MaskBox == null) {
                return;
            }
            MaskBox.Visible = Properties.TextEditStyle != TextEditStyles.HideTextEditor;
            RebuildButtons();
            base.OnPropertiesChanged();
        }

        private void RebuildButtons() {
            foreach (Button control in _buttonControls) {
                Controls.Remove(control);
                control.Dispose();
            }
            _buttonControls.Clear();
            foreach (EditorButton button in Properties.Buttons) {
                if (!button.Visible) continue;
                EditorButton pressed = button;
                // Each visible button becomes a WinForms Button docked to the right, 18 pixels
                // wide, showing one character for its kind and disabled while read-only. The real
                // ButtonEdit paints its buttons inside its own area instead of hosting child
                // controls.
                var control = new Button {
                    Dock = DockStyle.Right,
                    Width = 18,
                    TabStop = false,
                    Text = GetButtonText(button),
                    Enabled = !Properties.ReadOnly
                };
                control.Click += (sender_, evArgs_) => OnButtonControlClick(pressed);
                _buttonControls.Add(control);
                Controls.Add(control);
            }
            // the text box fills what the buttons leave
            MaskBox.BringToFront();
        }

        private static string GetButtonText(EditorButton button_) {
            switch (button_.Kind) {
                case ButtonPredefines.Combo:
                case ButtonPredefines.DropDown:
                case ButtonPredefines.SpinDown:
                    return "\u25BC";
                case ButtonPredefines.SpinUp:
                    return "\u25B2";
                case ButtonPredefines.Glyph:
                    return button_.Caption ?? string.Empty;
                default:
                    return "\u2026";
            }
        }

        /// <summary>A mouse click on a button.</summary>
        protected virtual void OnButtonControlClick(EditorButton button_) {
            PerformClick(button_);
        }

        /// <summary>Presses the button as a click would.</summary>
        public void PerformClick(EditorButton button_) {
            if (button_ == null || Properties.ReadOnly) {
                return;
            }
            OnClickButton(button_);
        }

        protected virtual void OnClickButton(EditorButton button_) {
            Properties.RaiseButtonPressed(this, new ButtonPressedEventArgs(button_));
        }

        protected bool IsActionButton(EditorButton button_) {
            int index = Properties.Buttons.IndexOf(button_);
            return index >= 0 && index == Properties.ActionButtonIndex;
        }
        #endregion
    }
}
