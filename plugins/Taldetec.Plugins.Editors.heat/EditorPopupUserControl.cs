namespace Taldetec.Plugins.Editors.heat
{
    using System;
    using System.Windows.Forms;

    using DevExpress.Utils;
    using DevExpress.XtraEditors;

    using Taldetec.Api.Data.DataItems;

    /// <summary>
    /// Base of the controls the heat popup editors (PopupContainerEditEx) show: when the popup
    /// opens, the edited data item (the editor's EditValue) is loaded with DataToGui; OK writes it
    /// back with GuiToData and closes the popup, Cancel closes it unchanged.
    /// </summary>
    public abstract class EditorPopupUserControl : UserControl
    {
        #region fields

        private readonly AppearanceObject _appearance = new AppearanceObject();

        private bool _modified;

        private bool _loading;

        private bool _changeEventsHooked;

        #endregion

        #region properties

        public AppearanceObject Appearance
        {
            get { return _appearance; }
        }

        /// <summary>
        /// The data item being edited; null while the popup is not open.
        /// </summary>
        public DataItem DataItemValue { get; private set; }

        #endregion

        #region methods

        protected EditorPopupUserControl()
        {
            _appearance.Changed += AppearanceChanged;
        }

        /// <summary>
        /// Shows the values of DataItemValue.
        /// </summary>
        protected abstract void DataToGui();

        /// <summary>
        /// Writes the values shown back to DataItemValue.
        /// </summary>
        public abstract void GuiToData();

        /// <summary>
        /// True once the user changed a value since the popup opened.
        /// </summary>
        public bool IsModified()
        {
            return _modified;
        }

        /// <summary>
        /// Takes the values shown and closes the popup.
        /// </summary>
        protected void OkExit()
        {
            GuiToData();
            ClosePopup(true);
        }

        /// <summary>
        /// Closes the popup; the editor takes the value only if <paramref name="accept_"/> is true.
        /// </summary>
        protected void ClosePopup(bool accept_)
        {
            PopupContainerEdit owner = GetOwnerEdit();
            if (owner == null)
            {
                return;
            }

            if (accept_)
            {
                owner.ClosePopup();
            }
            else
            {
                owner.CancelPopup();
            }
        }

        protected override void OnVisibleChanged(EventArgs evArgs_)
        {
            base.OnVisibleChanged(evArgs_);
            if (!Visible)
            {
                return;
            }

            PopupContainerEdit owner = GetOwnerEdit();
            if (owner == null)
            {
                return;
            }

            if (!_changeEventsHooked)
            {
                HookChangeEvents(Controls);
                _changeEventsHooked = true;
            }
            DataItemValue = owner.EditValue as DataItem;
            _loading = true;
            try
            {
                DataToGui();
            }
            finally
            {
                _loading = false;
            }
            _modified = false;
        }

        private PopupContainerEdit GetOwnerEdit()
        {
            PopupContainerControl popupControl = Parent as PopupContainerControl;
            return (popupControl != null) ? popupControl.OwnerEdit : null;
        }

        /// <summary>
        /// Every input of the control marks it modified when its value changes, once loaded.
        /// </summary>
        private void HookChangeEvents(Control.ControlCollection controls_)
        {
            foreach (Control control in controls_)
            {
                BaseEdit edit = control as BaseEdit;
                if (edit != null)
                {
                    edit.EditValueChanged += InputChanged;
                }
                else if (control is TextBoxBase)
                {
                    control.TextChanged += InputChanged;
                }
                else
                {
                    HookChangeEvents(control.Controls);
                }
            }
        }

        private void InputChanged(object sender_, EventArgs evArgs_)
        {
            if (!_loading)
            {
                _modified = true;
            }
        }

        private void AppearanceChanged(object sender_, EventArgs evArgs_)
        {
            if (_appearance.Options.UseBackColor)
            {
                BackColor = _appearance.BackColor;
            }
        }

        #endregion
    }
}
