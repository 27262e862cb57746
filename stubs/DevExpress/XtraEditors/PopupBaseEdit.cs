// Stand-in for DevExpress (not the real library): DevExpress.XtraEditors.PopupBaseEdit, a button
// editor that opens a popup window below itself (a borderless form that closes when it loses focus).
namespace DevExpress.XtraEditors {
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;

    public class PopupBaseEdit : ButtonEdit {
        #region fields
        private PopupForm _popupForm;
        private Control _popupContent;
        #endregion

        #region events
        public event EventHandler Popup {
            add { Properties.Popup += value; }
            remove { Properties.Popup -= value; }
        }

        public event ClosedEventHandler Closed {
            add { Properties.Closed += value; }
            remove { Properties.Closed -= value; }
        }
        #endregion

        #region properties
        public new RepositoryItemPopupBase Properties { get { return (RepositoryItemPopupBase)base.Properties; } }

        public override string EditorTypeName { get { return "PopupBaseEdit"; } }

        public bool IsPopupOpen { get { return _popupForm != null; } }
        #endregion

        #region methods
        protected override RepositoryItem CreateDefaultProperties() {
            return new RepositoryItemPopupBase();
        }

        /// <summary>The control the popup window shows; null opens nothing.</summary>
        protected virtual Control GetPopupContent() {
            return null;
        }

        /// <summary>Opens the popup window.</summary>
        public virtual void ShowPopup() {
            // This stub raises no QueryPopUp event before opening, so handlers cannot cancel the
            // popup, unlike DevExpress, whose repository item raises QueryPopUp with a Cancel flag
            // first.
            if (IsPopupOpen || Properties.ReadOnly || !IsHandleCreated) {
                return;
            }
            Control content = GetPopupContent();
            if (content == null) {
                return;
            }
            Size size = content.Size;
            size.Width = Math.Max(size.Width, Properties.PopupFormMinSize.Width);
            size.Height = Math.Max(size.Height, Properties.PopupFormMinSize.Height);
            Rectangle bounds = CalcPopupFormBounds(size);

            _popupContent = content;
            _popupForm = new PopupForm(this);
            _popupForm.Bounds = bounds;
            content.Dock = DockStyle.Fill;
            content.Visible = true;
            _popupForm.Controls.Add(content);
            _popupForm.Show(FindForm());
            _popupForm.Bounds = bounds;
            content.Focus();
            Properties.RaisePopup(this, EventArgs.Empty);
        }

        /// <summary>Closes the popup window and takes its value.</summary>
        public void ClosePopup() {
            ClosePopupCore(PopupCloseMode.Normal);
        }

        /// <summary>Closes the popup window and drops its value.</summary>
        public void CancelPopup() {
            ClosePopupCore(PopupCloseMode.Cancel);
        }

        private void ClosePopupCore(PopupCloseMode closeMode_) {
            if (_popupForm == null) {
                return;
            }
            PopupForm form = _popupForm;
            _popupForm = null;
            // the content outlives the window: it belongs to the editor or its settings
            if (_popupContent != null) {
                form.Controls.Remove(_popupContent);
                _popupContent = null;
            }
            form.Close();
            form.Dispose();
            // This stub takes the value without a CloseUp event; DevExpress raises CloseUp before
            // Closed, and its handlers can change the value or refuse it.
            if (closeMode_ == PopupCloseMode.Normal) {
                AcceptPopupValue();
            }
            Properties.RaiseClosed(this, new ClosedEventArgs(closeMode_));
            if (CanFocus) {
                Focus();
            }
        }

        /// <summary>Takes the value chosen in the popup window.</summary>
        protected virtual void AcceptPopupValue() {
        }

        /// <summary>Screen bounds of the popup window: below the editor, above when there is no room.</summary>
        protected virtual Rectangle CalcPopupFormBounds(Size size_) {
            Rectangle editor = RectangleToScreen(ClientRectangle);
            Rectangle screen = Screen.FromControl(this).WorkingArea;
            var location = new Point(editor.Left, editor.Bottom);
            if (location.Y + size_.Height > screen.Bottom && editor.Top - size_.Height >= screen.Top) {
                location.Y = editor.Top - size_.Height;
            }
            return new Rectangle(location, size_);
        }

        protected override void OnButtonControlClick(EditorButton button_) {
            if (IsActionButton(button_) && IsPopupOpen) {
                CancelPopup();
                return;
            }
            base.OnButtonControlClick(button_);
        }

        /// <summary>The action button opens the popup window.</summary>
        protected override void OnClickButton(EditorButton button_) {
            base.OnClickButton(button_);
            if (IsActionButton(button_) && !IsPopupOpen) {
                ShowPopup();
            }
        }

        protected override void OnKeyDown(KeyEventArgs evArgs_) {
            if ((evArgs_.Alt && evArgs_.KeyCode == Keys.Down) || evArgs_.KeyCode == Keys.F4) {
                base.OnKeyDown(evArgs_);
                if (!evArgs_.Handled && !IsPopupOpen) {
                    ShowPopup();
                    evArgs_.Handled = true;
                }
                return;
            }
            base.OnKeyDown(evArgs_);
        }

        /// <summary>A click in a text box that cannot be typed in opens the popup window.</summary>
        protected override void OnClick(EventArgs evArgs_) {
            base.OnClick(evArgs_);
            if (Properties.TextEditStyle == TextEditStyles.DisableTextEditor && !IsPopupOpen
                && Properties.ActionButtonIndex < Properties.Buttons.Count) {
                PerformClick(Properties.Buttons[Properties.ActionButtonIndex]);
            }
        }

        protected override void Dispose(bool disposing_) {
            if (disposing_) {
                CancelPopup();
            }
            base.Dispose(disposing_);
        }
        #endregion

        #region nested types
        /// <summary>The popup window: no border, no task bar entry, closed by Escape or losing focus.</summary>
        private sealed class PopupForm : Form {
            private readonly PopupBaseEdit _owner;

            public PopupForm(PopupBaseEdit owner_) {
                _owner = owner_;
                FormBorderStyle = FormBorderStyle.None;
                ShowInTaskbar = false;
                StartPosition = FormStartPosition.Manual;
                KeyPreview = true;
            }

            protected override void OnKeyDown(KeyEventArgs evArgs_) {
                base.OnKeyDown(evArgs_);
                if (evArgs_.KeyCode == Keys.Escape) {
                    evArgs_.Handled = true;
                    _owner.CancelPopup();
                }
            }

            protected override void OnDeactivate(EventArgs evArgs_) {
                base.OnDeactivate(evArgs_);
                if (_owner.IsHandleCreated && ReferenceEquals(_owner._popupForm, this)) {
                    _owner.BeginInvoke(new MethodInvoker(() => {
                        if (ReferenceEquals(_owner._popupForm, this) && !ContainsFocus && Form.ActiveForm != this) {
                            _owner.CancelPopup();
                        }
                    }));
                }
            }
        }
        #endregion
    }
}
