// Stand-in for DevExpress (not the real library): DevExpress.XtraEditors.BaseEdit, the base of the
// editors: an edit value, its text, validation, and an error text shown as a red frame.
namespace DevExpress.XtraEditors {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Registrator;
    using DevExpress.XtraEditors.Repository;

    [ToolboxItem(false)]
    public class BaseEdit : Control, ISupportInitialize {
        #region fields
        private readonly RepositoryItem _properties;
        /// <summary>The edit value; derived editors may set it directly (no events).</summary>
        protected object fEditValue;
        private bool _isModified;
        private string _errorText;
        private ToolTip _errorToolTip;
        private int _initCount;
        private bool _userInput;
        #endregion

        #region constructors
        public BaseEdit() {
            _properties = CreateProperties();
            _properties.OwnerEdit = this;
            Padding = new Padding(1);
            SetStyle(ControlStyles.ResizeRedraw, true);
        }
        #endregion

        #region events
        public event EventHandler EditValueChanged {
            add { _properties.EditValueChanged += value; }
            remove { _properties.EditValueChanged -= value; }
        }

        public event ChangingEventHandler EditValueChanging {
            add { _properties.EditValueChanging += value; }
            remove { _properties.EditValueChanging -= value; }
        }

        /// <summary>The user changed the value for the first time since it was set.</summary>
        public event EventHandler Modified {
            add { _properties.Modified += value; }
            remove { _properties.Modified -= value; }
        }

        public event CustomDisplayTextEventHandler CustomDisplayText {
            add { _properties.CustomDisplayText += value; }
            remove { _properties.CustomDisplayText -= value; }
        }
        #endregion

        #region properties
        /// <summary>The editor's settings; each editor hides this with its own item type.</summary>
        public RepositoryItem Properties { get { return _properties; } }

        /// <summary>The name the editor is registered under.</summary>
        public virtual string EditorTypeName { get { return "BaseEdit"; } }

        public virtual object EditValue {
            get { return fEditValue; }
            set { SetEditValueCore(value); }
        }

        public bool IsModified {
            get { return _isModified; }
            set {
                bool raise = value && !_isModified;
                _isModified = value;
                if (raise) {
                    _properties.RaiseModified(this, EventArgs.Empty);
                }
            }
        }

        public bool ReadOnly {
            get { return _properties.ReadOnly; }
            set { _properties.ReadOnly = value; }
        }

        /// <summary>An error shown by a red frame and a tool tip; null or empty shows none.</summary>
        public string ErrorText {
            get { return _errorText; }
            set {
                _errorText = value;
                if (_errorToolTip == null && !string.IsNullOrEmpty(value)) {
                    _errorToolTip = new ToolTip();
                }
                if (_errorToolTip != null) {
                    _errorToolTip.SetToolTip(this, value ?? string.Empty);
                    foreach (Control child in Controls) {
                        _errorToolTip.SetToolTip(child, value ?? string.Empty);
                    }
                }
                Invalidate();
            }
        }

        public Image ErrorIcon { get; set; }

        /// <summary>True while the editor sits in a container cell: no border of its own.</summary>
        internal bool InplaceMode { get; set; }

        protected bool IsInitializing { get { return _initCount > 0; } }
        #endregion

        #region methods
        /// <summary>The registered repository item of EditorTypeName, or the editor's own kind.</summary>
        private RepositoryItem CreateProperties() {
            RepositoryItem defaultItem = CreateDefaultProperties();
            EditorClassInfo info = EditorRegistrationInfo.Default.Editors[EditorTypeName];
            if (info != null && info.PropertiesType != null && info.PropertiesType != defaultItem.GetType()
                && defaultItem.GetType().IsAssignableFrom(info.PropertiesType)) {
                defaultItem.Dispose();
                return info.CreateRepositoryItem();
            }
            return defaultItem;
        }

        protected virtual RepositoryItem CreateDefaultProperties() {
            return new RepositoryItem();
        }

        private void SetEditValueCore(object value_) {
            if (CompareEditValue(fEditValue, value_, false)) {
                return;
            }
            var changing = new ChangingEventArgs(fEditValue, value_);
            _properties.RaiseEditValueChanging(this, changing);
            if (changing.Cancel) {
                UpdateDisplay();
                return;
            }
            fEditValue = changing.NewValue;
            OnEditValueChanged();
        }

        protected virtual void OnEditValueChanged() {
            if (!_userInput) {
                UpdateDisplay();
            }
            _properties.RaiseEditValueChanged(this, EventArgs.Empty);
        }

        /// <summary>True when both values are the same; doParse_ parses the second one first.</summary>
        protected virtual bool CompareEditValue(object value1_, object value2_, bool doParse_) {
            if (doParse_) {
                value2_ = ParseEditValue(value2_);
            }
            return Equals(value1_, value2_);
        }

        /// <summary>The edit value for converted input; the base keeps what the handlers left.</summary>
        protected virtual object ExtractParsedValue(ConvertEditValueEventArgs evArgs_) {
            return evArgs_.Value;
        }

        protected object ParseEditValue(object value_) {
            var evArgs = new ConvertEditValueEventArgs(value_);
            _properties.RaiseParseEditValue(this, evArgs);
            return ExtractParsedValue(evArgs);
        }

        /// <summary>Takes input from the user as the new edit value and marks the editor modified.</summary>
        protected void SetEditValueFromUser(object input_) {
            _userInput = true;
            try {
                EditValue = ParseEditValue(input_);
            } finally {
                _userInput = false;
            }
            IsModified = true;
        }

        /// <summary>The text shown for the edit value.</summary>
        public virtual string GetDisplayText() {
            string text = _properties.GetDisplayText(_properties.DisplayFormat, fEditValue);
            var evArgs = new CustomDisplayTextEventArgs(fEditValue, text);
            _properties.RaiseCustomDisplayText(this, evArgs);
            return evArgs.DisplayText ?? string.Empty;
        }

        /// <summary>Shows the edit value in the editor's controls.</summary>
        protected virtual void UpdateDisplay() {
        }

        internal void OnPropertiesChangedCore() {
            if (!IsInitializing) {
                OnPropertiesChanged();
            }
        }

        /// <summary>Applies changed settings to the editor's controls.</summary>
        protected virtual void OnPropertiesChanged() {
            UpdateDisplay();
            Invalidate();
        }

        /// <summary>Runs the validation (Validating handlers); false when a handler cancelled.</summary>
        public virtual bool DoValidate() {
            var evArgs = new CancelEventArgs();
            OnValidating(evArgs);
            if (!evArgs.Cancel) {
                OnValidated(EventArgs.Empty);
            }
            return !evArgs.Cancel;
        }

        protected override void OnValidating(CancelEventArgs evArgs_) {
            base.OnValidating(evArgs_);
            _properties.RaiseValidating(this, evArgs_);
        }

        protected override void OnLeave(EventArgs evArgs_) {
            base.OnLeave(evArgs_);
            _properties.RaiseLeave(this, evArgs_);
        }

        /// <summary>Passes the key and mouse events of a child control on as the editor's own.</summary>
        protected void HookInnerControl(Control inner_) {
            inner_.KeyDown += (sender_, evArgs_) => OnKeyDown(evArgs_);
            inner_.KeyUp += (sender_, evArgs_) => OnKeyUp(evArgs_);
            inner_.KeyPress += (sender_, evArgs_) => OnKeyPress(evArgs_);
            inner_.Click += (sender_, evArgs_) => OnClick(evArgs_);
        }

        /// <summary>The size the editor needs for its content.</summary>
        public virtual Size CalcBestSize() {
            return GetPreferredSize(Size.Empty);
        }

        protected override void OnGotFocus(EventArgs evArgs_) {
            base.OnGotFocus(evArgs_);
            foreach (Control child in Controls) {
                if (child.CanSelect && child.TabStop) {
                    child.Focus();
                    break;
                }
            }
        }

        protected override void OnPaint(PaintEventArgs evArgs_) {
            base.OnPaint(evArgs_);
            if (!string.IsNullOrEmpty(_errorText)) {
                Rectangle frame = ClientRectangle;
                frame.Width -= 1;
                frame.Height -= 1;
                evArgs_.Graphics.DrawRectangle(Pens.Red, frame);
            }
        }

        public virtual void BeginInit() {
            _initCount++;
        }

        public virtual void EndInit() {
            if (_initCount > 0 && --_initCount == 0) {
                OnPropertiesChanged();
            }
        }

        protected override void Dispose(bool disposing_) {
            if (disposing_ && _errorToolTip != null) {
                _errorToolTip.Dispose();
                _errorToolTip = null;
            }
            base.Dispose(disposing_);
        }
        #endregion
    }
}
