// Stand-in for DevExpress (not the real library): DevExpress.XtraEditors.Repository.RepositoryItem,
// the settings and events an editor shares with the cells of a container (grid). The events of an
// editor are the events of its repository item; they are raised with the editor as sender.
namespace DevExpress.XtraEditors.Repository {
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using DevExpress.Utils;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Drawing;
    using DevExpress.XtraEditors.Registrator;
    using DevExpress.XtraEditors.ViewInfo;

    public class RepositoryItem : Component, ICloneable, ISupportInitialize {
        #region fields
        private static readonly object EventEditValueChanged = new object();
        private static readonly object EventEditValueChanging = new object();
        private static readonly object EventModified = new object();
        private static readonly object EventValidating = new object();
        private static readonly object EventLeave = new object();
        private static readonly object EventParseEditValue = new object();
        private static readonly object EventCustomDisplayText = new object();

        private string _name = string.Empty;
        private bool _readOnly;
        private BorderStyles _borderStyle = BorderStyles.Default;
        private readonly FormatInfo _displayFormat = new FormatInfo();
        private int _lockUpdate;
        #endregion

        #region events
        public event EventHandler EditValueChanged {
            add { Events.AddHandler(EventEditValueChanged, value); }
            remove { Events.RemoveHandler(EventEditValueChanged, value); }
        }

        public event ChangingEventHandler EditValueChanging {
            add { Events.AddHandler(EventEditValueChanging, value); }
            remove { Events.RemoveHandler(EventEditValueChanging, value); }
        }

        /// <summary>The user changed the value for the first time since the editor got it.</summary>
        public event EventHandler Modified {
            add { Events.AddHandler(EventModified, value); }
            remove { Events.RemoveHandler(EventModified, value); }
        }

        public event CancelEventHandler Validating {
            add { Events.AddHandler(EventValidating, value); }
            remove { Events.RemoveHandler(EventValidating, value); }
        }

        public event EventHandler Leave {
            add { Events.AddHandler(EventLeave, value); }
            remove { Events.RemoveHandler(EventLeave, value); }
        }

        /// <summary>Converts typed input into the edit value.</summary>
        public event ConvertEditValueEventHandler ParseEditValue {
            add { Events.AddHandler(EventParseEditValue, value); }
            remove { Events.RemoveHandler(EventParseEditValue, value); }
        }

        public event CustomDisplayTextEventHandler CustomDisplayText {
            add { Events.AddHandler(EventCustomDisplayText, value); }
            remove { Events.RemoveHandler(EventCustomDisplayText, value); }
        }
        #endregion

        #region properties
        public string Name {
            get { return _name; }
            set { _name = value ?? string.Empty; }
        }

        public bool ReadOnly {
            get { return _readOnly; }
            set { _readOnly = value; OnPropertiesChanged(); }
        }

        public BorderStyles BorderStyle {
            get { return _borderStyle; }
            set { _borderStyle = value; OnPropertiesChanged(); }
        }

        public FormatInfo DisplayFormat { get { return _displayFormat; } }

        /// <summary>The name the editor is registered under.</summary>
        public virtual string EditorTypeName { get { return string.Empty; } }

        /// <summary>The editor these settings belong to; null for a container's cell settings.</summary>
        public BaseEdit OwnerEdit { get; internal set; }

        /// <summary>The property a grid cell edits, used to convert its value to text.</summary>
        internal ITypeDescriptorContext RowContext { get; set; }
        #endregion

        #region methods
        /// <summary>
        /// Copies the settings and adds the event handlers of the given item; the owning editor is
        /// refreshed by the caller.
        /// </summary>
        public virtual void Assign(RepositoryItem item_) {
            if (item_ == null || ReferenceEquals(item_, this)) {
                return;
            }
            _name = item_._name;
            _readOnly = item_._readOnly;
            _borderStyle = item_._borderStyle;
            _displayFormat.FormatString = item_._displayFormat.FormatString;
            RowContext = item_.RowContext;
            Events.AddHandlers(item_.Events);
        }

        public virtual object Clone() {
            var clone = (RepositoryItem)Activator.CreateInstance(GetType(), true);
            clone.Assign(this);
            return clone;
        }

        /// <summary>A new editor registered under EditorTypeName, with these settings.</summary>
        public virtual BaseEdit CreateEditor() {
            EditorClassInfo info = EditorRegistrationInfo.Default.Editors[EditorTypeName];
            if (info == null) {
                throw new InvalidOperationException("No editor is registered under the name '" + EditorTypeName + "'.");
            }
            BaseEdit editor = info.CreateEditor();
            editor.Properties.Assign(this);
            editor.OnPropertiesChangedCore();
            return editor;
        }

        public virtual BaseEditViewInfo CreateViewInfo() {
            EditorClassInfo info = EditorRegistrationInfo.Default.Editors[EditorTypeName];
            return info != null ? info.CreateViewInfo(this) : new BaseEditViewInfo(this);
        }

        public virtual BaseEditPainter CreatePainter() {
            EditorClassInfo info = EditorRegistrationInfo.Default.Editors[EditorTypeName];
            return info != null ? info.Painter : new BaseEditPainter();
        }

        public string GetDisplayText(object editValue_) {
            return GetDisplayText(DisplayFormat, editValue_);
        }

        /// <summary>
        /// Text for a value: strings as they are, a format string when one is set, else the text of
        /// the value's type converter (the converter of the edited property inside a grid).
        /// </summary>
        public virtual string GetDisplayText(FormatInfo format_, object editValue_) {
            // This stub never raises CustomDisplayText while building the text, while in
            // DevExpress GetDisplayText raises it so that handlers can replace the text.
            if (editValue_ == null || editValue_ is DBNull) {
                return string.Empty;
            }
            var text = editValue_ as string;
            if (text != null) {
                return text;
            }
            if (format_ != null && !string.IsNullOrEmpty(format_.FormatString)) {
                return format_.GetDisplayText(editValue_);
            }
            try {
                ITypeDescriptorContext context = RowContext;
                PropertyDescriptor pd = context != null ? context.PropertyDescriptor : null;
                if (pd != null && pd.PropertyType.IsInstanceOfType(editValue_) && pd.Converter != null
                    && pd.Converter.CanConvertTo(context, typeof(string))) {
                    return (string)pd.Converter.ConvertTo(context, CultureInfo.CurrentCulture, editValue_, typeof(string)) ?? string.Empty;
                }
                return TypeDescriptor.GetConverter(editValue_).ConvertToString(null, CultureInfo.CurrentCulture, editValue_) ?? string.Empty;
            } catch (Exception) {
                return editValue_.ToString();
            }
        }

        public virtual void BeginUpdate() {
            _lockUpdate++;
        }

        public virtual void EndUpdate() {
            if (_lockUpdate > 0 && --_lockUpdate == 0) {
                OnPropertiesChanged();
            }
        }

        public virtual void BeginInit() {
            BeginUpdate();
        }

        public virtual void EndInit() {
            EndUpdate();
        }

        /// <summary>Tells the owning editor that settings changed.</summary>
        protected virtual void OnPropertiesChanged() {
            if (_lockUpdate == 0 && OwnerEdit != null) {
                OwnerEdit.OnPropertiesChangedCore();
            }
        }

        protected Delegate GetHandler(object key_) {
            return Events[key_];
        }

        internal void RaiseEditValueChanged(object sender_, EventArgs evArgs_) {
            var handler = (EventHandler)Events[EventEditValueChanged];
            if (handler != null) handler(sender_, evArgs_);
        }

        internal void RaiseEditValueChanging(object sender_, ChangingEventArgs evArgs_) {
            var handler = (ChangingEventHandler)Events[EventEditValueChanging];
            if (handler != null) handler(sender_, evArgs_);
        }

        internal void RaiseModified(object sender_, EventArgs evArgs_) {
            var handler = (EventHandler)Events[EventModified];
            if (handler != null) handler(sender_, evArgs_);
        }

        internal void RaiseValidating(object sender_, CancelEventArgs evArgs_) {
            var handler = (CancelEventHandler)Events[EventValidating];
            if (handler != null) handler(sender_, evArgs_);
        }

        internal void RaiseLeave(object sender_, EventArgs evArgs_) {
            var handler = (EventHandler)Events[EventLeave];
            if (handler != null) handler(sender_, evArgs_);
        }

        internal void RaiseParseEditValue(object sender_, ConvertEditValueEventArgs evArgs_) {
            var handler = (ConvertEditValueEventHandler)Events[EventParseEditValue];
            if (handler != null) handler(sender_, evArgs_);
        }

        internal void RaiseCustomDisplayText(object sender_, CustomDisplayTextEventArgs evArgs_) {
            var handler = (CustomDisplayTextEventHandler)Events[EventCustomDisplayText];
            if (handler != null) handler(sender_, evArgs_);
        }
        #endregion
    }
}
