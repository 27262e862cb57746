using System;
using System.Windows.Forms;
using Taldetec.Api.Gui.Elements.Buttons;
using Taldetec.Data.Editors.EDITOR_DATA_TYPES;
using Taldetec.Data.Editors.Events;

namespace Taldetec.Data.Editors
{
    /// <summary>
    /// Base of the drop-down editor controls of the property grid: OK takes the entered value
    /// (EventHandlerEditors.Dataselect), Cancel closes the drop-down (CloseEditor). A derived
    /// control calls InitInstance with its buttons after InitializeComponent.
    /// </summary>
    public abstract class EditorControlBase : UserControl
    {
        #region fields

        private Timer _focusTimer;
        private Control _focusControl;

        #endregion

        #region methods

        protected void InitInstance(ButtonOk btnOk_, ButtonCancel btnCancel_)
        {
            if (btnOk_ != null)
            {
                btnOk_.DialogResult = DialogResult.None;
                btnOk_.Click += OnOkClick;
            }
            if (btnCancel_ != null)
            {
                btnCancel_.DialogResult = DialogResult.None;
                btnCancel_.Click += OnCancelClick;
            }

            SetupTranslatedTexts();

            OemSettingsForEditor.SetOemSettings(Controls);
            OemSettingsForEditor.SetOemSettings(this);
        }

        /// <summary>
        /// Sets the localized captions of the control's labels and boxes.
        /// </summary>
        protected abstract void SetupTranslatedTexts();

        /// <summary>
        /// Puts the focus on the control's first input when the drop-down opens.
        /// </summary>
        public abstract void SetDefaultFocus();

        /// <summary>
        /// The drop-down takes the focus itself when it opens, so the input is focused a moment
        /// later.
        /// </summary>
        protected void TriggerTimerToSetFocus(Control control_)
        {
            if (control_ == null)
                return;

            _focusControl = control_;
            if (_focusTimer == null)
            {
                _focusTimer = new Timer();
                _focusTimer.Interval = 100;
                _focusTimer.Tick += OnFocusTimerTick;
            }
            _focusTimer.Stop();
            _focusTimer.Start();
        }

        private void OnFocusTimerTick(object sender_, EventArgs evArgs_)
        {
            _focusTimer.Stop();
            if (_focusControl != null && !_focusControl.IsDisposed && _focusControl.CanFocus)
                _focusControl.Focus();
        }

        /// <summary>
        /// Lets a derived control check its input before the value is taken.
        /// </summary>
        protected virtual bool IsInputValid()
        {
            return true;
        }

        private void OnOkClick(object sender_, EventArgs evArgs_)
        {
            if (!IsInputValid())
                return;

            EventHandlerEditors.InvokeDataSelect(this, new EventArgs());
        }

        private void OnCancelClick(object sender_, EventArgs evArgs_)
        {
            EventHandlerEditors.InvokeCloseEditor(this, new EventArgs());
        }

        protected override void Dispose(bool disposing_)
        {
            if (disposing_ && _focusTimer != null)
            {
                _focusTimer.Dispose();
                _focusTimer = null;
            }
            base.Dispose(disposing_);
        }

        #endregion
    }
}
