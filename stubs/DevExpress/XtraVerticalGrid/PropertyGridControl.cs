// Stand-in for DevExpress (not the real library): DevExpress.XtraVerticalGrid.PropertyGridControl,
// a vertical grid that shows the properties of its SelectedObject one row each (grouped under
// category rows), paints each value with its repository item, and edits the focused row with an
// editor created from that item. Edited values go through the property's TypeConverter into the
// object.
namespace DevExpress.XtraVerticalGrid {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Globalization;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.Utils.Drawing;
    using DevExpress.Utils.Paint;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Container;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Drawing;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraEditors.ViewInfo;
    using DevExpress.XtraVerticalGrid.Data;
    using DevExpress.XtraVerticalGrid.Events;
    using DevExpress.XtraVerticalGrid.Rows;

    public class PropertyGridControl : Control, ISupportInitialize {
        #region fields
        private const int TreeButtonSize = 9;
        private const int LevelIndent = 14;
        private const int ButtonWidth = 16;
        private const int MaxNestingDepth = 3;

        private readonly VGridRows _rows;
        private readonly PGridDataModeHelper _dataModeHelper = new PGridDataModeHelper();
        private readonly RepositoryItemCollection _repositoryItems = new RepositoryItemCollection();
        private readonly EditorContainerHelper _containerHelper = new EditorContainerHelper();
        private readonly VGridOptionsView _optionsView;
        private readonly PGridOptionsBehavior _optionsBehavior;
        private readonly VGridAppearanceCollection _appearance;
        private readonly VGridVertScrollBar _vScrollBar;
        private readonly VGridHorzScrollBar _hScrollBar;
        private readonly ToolTip _toolTip = new ToolTip();
        private readonly Dictionary<RowProperties, string> _rowErrors = new Dictionary<RowProperties, string>();
        private List<BaseRow> _visibleRows = new List<BaseRow>();

        private object _selectedObject;
        private BaseRow _focusedRow;
        private int _topIndex;
        private int _rowHeaderWidth = 100;
        private int _lastWidth;
        private int _initCount;
        private bool _rebuildPending;

        private BaseEdit _activeEditor;
        private BaseRow _editorRow;
        private bool _inShowEditor;
        private bool _reshowRequested;

        private bool _resizingHeaders;
        private string _toolTipText = string.Empty;
        #endregion

        #region constructors
        public PropertyGridControl() {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint
                     | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            TabStop = true;
            _rows = new VGridRows(null) { Grid = this };
            _optionsView = new VGridOptionsView(RebuildRows);
            _optionsBehavior = new PGridOptionsBehavior(OnOptionsBehaviorChanged);
            _appearance = new VGridAppearanceCollection((sender_, evArgs_) => Invalidate());
            _vScrollBar = new VGridVertScrollBar { Dock = DockStyle.Right, Visible = false, TabStop = false };
            _vScrollBar.Scroll += (sender_, evArgs_) => TopVisibleRowIndex = _vScrollBar.Value;
            _hScrollBar = new VGridHorzScrollBar { Dock = DockStyle.Bottom, Visible = false, TabStop = false };
            _hScrollBar.Scroll += (sender_, evArgs_) => { UpdateEditorBounds(); Invalidate(); };
            Controls.Add(_vScrollBar);
            Controls.Add(_hScrollBar);
            AutoGenerateRows = true;
        }
        #endregion

        #region events
        public event CustomDrawRowHeaderCellEventHandler CustomDrawRowHeaderCell;
        public event BaseContainerValidateEditorEventHandler ValidatingEditor;
        public event CellValueChangedEventHandler CellValueChanged;
        /// <summary>A key went down in the active editor.</summary>
        public event KeyEventHandler EditorKeyDown;
        public event EventHandler ShownEditor;
        public event CancelEventHandler ShowingEditor;
        public event InvalidValueExceptionEventHandler InvalidValueException;
        /// <summary>Lets handlers change the repository item a cell is edited with.</summary>
        public event GetCustomRowCellEditEventHandler CustomRecordCellEditForEditing;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        #endregion

        #region properties
        /// <summary>The object whose properties the rows show.</summary>
        public object SelectedObject {
            get { return _selectedObject; }
            set {
                CloseEditorQuietly();
                _selectedObject = value;
                RebuildRows();
            }
        }

        public bool AutoGenerateRows { get; set; }

        public VGridRows Rows { get { return _rows; } }

        public BaseRow FocusedRow {
            get { return _focusedRow; }
            set { SetFocusedRow(value); }
        }

        /// <summary>The cell of the focused row; rows here have one.</summary>
        public int FocusedRecordCellIndex { get { return 0; } }

        public BaseEdit ActiveEditor { get { return _activeEditor; } }

        public PGridDataModeHelper DataModeHelper { get { return _dataModeHelper; } }

        /// <summary>The grid's own repository items, found by Name.</summary>
        public RepositoryItemCollection RepositoryItems { get { return _repositoryItems; } }

        public EditorContainerHelper ContainerHelper { get { return _containerHelper; } }

        public VGridOptionsView OptionsView { get { return _optionsView; } }

        public PGridOptionsBehavior OptionsBehavior { get { return _optionsBehavior; } }

        public VGridAppearanceCollection Appearance { get { return _appearance; } }

        /// <summary>
        /// Only stored: this stub always lays the rows out as one record with headers at the left,
        /// whatever this holds, while DevExpress changes its layout by it.
        /// </summary>
        public LayoutViewStyle LayoutStyle { get; set; } = LayoutViewStyle.SingleRecordView;

        /// <summary>
        /// Only stored: this stub always draws a plain box with a minus or plus sign, whatever
        /// style is set.
        /// </summary>
        public TreeButtonStyle TreeButtonStyle { get; set; }

        public ShowButtonModeEnum ShowButtonMode { get; set; } = ShowButtonModeEnum.ShowForFocusedRow;

        /// <summary>Smallest width of the band (headers and values); a narrower grid scrolls sideways.</summary>
        public virtual int BandMinWidth { get { return 20; } }

        public int RowHeaderWidth {
            get { return _rowHeaderWidth; }
            set {
                _rowHeaderWidth = Math.Max(10, value);
                UpdateScrollBars();
                UpdateEditorBounds();
                Invalidate();
            }
        }

        /// <summary>Index (among the rows shown) of the first row in view.</summary>
        public int TopVisibleRowIndex {
            get { return _topIndex; }
            set {
                int top = Math.Max(0, Math.Min(value, _visibleRows.Count - VisibleRowCount));
                if (top == _topIndex) {
                    return;
                }
                _topIndex = top;
                UpdateScrollBars();
                UpdateEditorBounds();
                Invalidate();
            }
        }

        private int RowHeight { get { return Math.Max(18, Font.Height + 6); } }

        private Rectangle ViewRect {
            get {
                Rectangle rect = ClientRectangle;
                if (_vScrollBar.Visible) rect.Width -= _vScrollBar.Width;
                if (_hScrollBar.Visible) rect.Height -= _hScrollBar.Height;
                return rect;
            }
        }

        private int VisibleRowCount { get { return Math.Max(1, ViewRect.Height / RowHeight); } }

        private int BandWidth { get { return Math.Max(ViewRect.Width, BandMinWidth); } }

        private int BandLeft { get { return _hScrollBar.Visible ? -_hScrollBar.Value : 0; } }
        #endregion

        #region methods

        #region rows
        private void OnOptionsBehaviorChanged() {
            if (!_optionsBehavior.Editable) {
                HideEditor();
            }
            RebuildRows();
        }

        /// <summary>Creates the rows for the properties of the selected object.</summary>
        private void RebuildRows() {
            if (_initCount > 0) {
                _rebuildPending = true;
                return;
            }
            HideEditor();
            BaseRow oldFocused = _focusedRow;
            _rows.Clear();
            _dataModeHelper.Clear();
            _rowErrors.Clear();
            _focusedRow = null;
            _topIndex = 0;

            if (_selectedObject != null && AutoGenerateRows) {
                List<PropertyDescriptor> properties = GetProperties(null, _selectedObject, false);
                if (_optionsBehavior.PropertySort == PropertySort.Alphabetical) {
                    properties = properties.OrderBy(pd_ => pd_.DisplayName, StringComparer.CurrentCulture).ToList();
                }
                if (_optionsView.ShowRootCategories) {
                    // every category the object lists has its row; one without a browsable property stays hidden
                    var categories = new List<CategoryRow>();
                    foreach (PropertyDescriptor pd in properties) {
                        string category = string.IsNullOrEmpty(pd.Category) ? "Misc" : pd.Category;
                        CategoryRow categoryRow = categories.FirstOrDefault(row_ => row_.Properties.Caption == category);
                        if (categoryRow == null) {
                            categoryRow = new CategoryRow(category) { Visible = false };
                            categories.Add(categoryRow);
                        }
                        if (pd.IsBrowsable) {
                            categoryRow.ChildRows.Add(CreateEditorRow(pd, _selectedObject, null, 0));
                            categoryRow.Visible = true;
                        }
                    }
                    if (_optionsBehavior.PropertySort == PropertySort.Alphabetical) {
                        categories = categories.OrderBy(row_ => row_.Properties.Caption, StringComparer.CurrentCulture).ToList();
                    }
                    foreach (CategoryRow categoryRow in categories) {
                        _rows.Add(categoryRow);
                    }
                } else {
                    foreach (PropertyDescriptor pd in properties.Where(pd_ => pd_.IsBrowsable)) {
                        _rows.Add(CreateEditorRow(pd, _selectedObject, null, 0));
                    }
                }
            }
            OnRowsChanged();
            BaseRow first = _visibleRows.Count > 0 ? _visibleRows[0] : null;
            _focusedRow = first;
            if (first != null || oldFocused != null) {
                RaiseFocusedRowChanged(new FocusedRowChangedEventArgs(first, oldFocused));
            }
        }

        /// <summary>The properties the object's converter (else the TypeDescriptor) lists, the browsable ones or all.</summary>
        private static List<PropertyDescriptor> GetProperties(ITypeDescriptorContext context_, object value_, bool browsableOnly_) {
            var attributes = new Attribute[] { BrowsableAttribute.Yes };
            PropertyDescriptorCollection properties = null;
            try {
                TypeConverter converter = context_ != null && context_.PropertyDescriptor != null
                    ? context_.PropertyDescriptor.Converter : TypeDescriptor.GetConverter(value_);
                if (converter != null && converter.GetPropertiesSupported(context_)) {
                    properties = converter.GetProperties(context_, value_, attributes);
                }
                if (properties == null && context_ == null) {
                    properties = TypeDescriptor.GetProperties(value_, attributes);
                }
            } catch (Exception) {
                properties = null;
            }
            var result = new List<PropertyDescriptor>();
            if (properties != null) {
                foreach (PropertyDescriptor pd in properties) {
                    if (pd.IsBrowsable || !browsableOnly_) result.Add(pd);
                }
            }
            return result;
        }

        /// <summary>A row for the property, with rows for its own properties when its converter lists some.</summary>
        private BaseRow CreateEditorRow(PropertyDescriptor pd_, object instance_, string parentFieldName_, int depth_) {
            string fieldName = parentFieldName_ == null ? pd_.Name : parentFieldName_ + "." + pd_.Name;
            var context = new DescriptorContext(pd_, instance_, new ServiceProvider(this));
            _dataModeHelper.Add(fieldName, context);
            var row = new PGridEditorRow(fieldName, pd_.DisplayName);
            if (depth_ < MaxNestingDepth) {
                object value = GetValue(context);
                if (value != null && !(value is string) && !value.GetType().IsPrimitive) {
                    foreach (PropertyDescriptor child in GetProperties(context, value, true)) {
                        row.ChildRows.Add(CreateEditorRow(child, value, fieldName, depth_ + 1));
                    }
                }
            }
            return row;
        }

        /// <summary>Called when rows were added, moved, expanded or hidden.</summary>
        internal void OnRowsChanged() {
            var visible = new List<BaseRow>();
            AddVisibleRows(_rows, visible);
            _visibleRows = visible;
            _topIndex = Math.Max(0, Math.Min(_topIndex, _visibleRows.Count - VisibleRowCount));
            UpdateScrollBars();
            UpdateEditorBounds();
            Invalidate();
        }

        private static void AddVisibleRows(VGridRows rows_, List<BaseRow> visible_) {
            foreach (BaseRow row in rows_) {
                if (!row.Visible) continue;
                visible_.Add(row);
                if (row.Expanded) {
                    AddVisibleRows(row.ChildRows, visible_);
                }
            }
        }

        /// <summary>Moves a row before (or after) another row of the same level.</summary>
        public void MoveRow(BaseRow source_, BaseRow dest_, bool moveBefore_) {
            if (source_ == null || dest_ == null || ReferenceEquals(source_, dest_)) {
                return;
            }
            VGridRows sourceRows = source_.ParentRow != null ? source_.ParentRow.ChildRows : _rows;
            VGridRows destRows = dest_.ParentRow != null ? dest_.ParentRow.ChildRows : _rows;
            sourceRows.Remove(source_);
            int index = destRows.IndexOf(dest_);
            if (index < 0) {
                index = destRows.Count;
            } else if (!moveBefore_) {
                index++;
            }
            destRows.Insert(index, source_);
            OnRowsChanged();
        }

        /// <summary>Expands the row's parents and scrolls the row into view.</summary>
        public void MakeRowVisible(BaseRow row_) {
            if (row_ == null) {
                return;
            }
            bool expanded = false;
            for (BaseRow parent = row_.ParentRow; parent != null; parent = parent.ParentRow) {
                if (!parent.Expanded) {
                    parent.Expanded = true;
                    expanded = true;
                }
            }
            if (expanded) {
                OnRowsChanged();
            }
            int index = _visibleRows.IndexOf(row_);
            if (index < 0) {
                return;
            }
            if (index < _topIndex) {
                TopVisibleRowIndex = index;
            } else if (index >= _topIndex + VisibleRowCount) {
                TopVisibleRowIndex = index - VisibleRowCount + 1;
            }
        }

        /// <summary>Shows an error mark with this text in the row's cell; null or empty removes it.</summary>
        public void SetRowError(RowProperties props_, string errorText_) {
            if (props_ == null) {
                return;
            }
            if (string.IsNullOrEmpty(errorText_)) {
                _rowErrors.Remove(props_);
            } else {
                _rowErrors[props_] = errorText_;
            }
        }

        public PropertyDescriptor GetPropertyDescriptor(BaseRow row_) {
            DescriptorContext context = GetContext(row_ != null ? row_.Properties : null);
            return context != null ? context.PropertyDescriptor : null;
        }

        private DescriptorContext GetContext(RowProperties props_) {
            if (props_ == null || !props_.Bindable) {
                return null;
            }
            return _dataModeHelper.GetDescriptorContext(props_.FieldName);
        }

        private static object GetValue(DescriptorContext context_) {
            if (context_ == null || context_.PropertyDescriptor == null) {
                return null;
            }
            try {
                return context_.PropertyDescriptor.GetValue(context_.Instance);
            } catch (Exception) {
                return null;
            }
        }

        private bool IsReadOnlyRow(BaseRow row_) {
            PropertyDescriptor pd = GetPropertyDescriptor(row_);
            return pd == null || pd.IsReadOnly || !_optionsBehavior.Editable;
        }

        /// <summary>Widens the header column to the widest caption.</summary>
        public void BestFit() {
            int width = 0;
            Font font = _appearance.RowHeaderPanel.Font ?? Font;
            foreach (BaseRow row in _visibleRows) {
                if (!row.Properties.Bindable) continue;
                int needed = TextRenderer.MeasureText(row.Properties.Caption, font).Width + GetCaptionIndent(row) + 8;
                width = Math.Max(width, needed);
            }
            if (width > 0) {
                RowHeaderWidth = Math.Min(width, Math.Max(20, BandWidth - 40));
            }
        }

        private int GetCaptionIndent(BaseRow row_) {
            return row_.Level * LevelIndent + TreeButtonSize + 6;
        }
        #endregion

        #region cell editors
        /// <summary>The repository item the row's cells are shown and edited with.</summary>
        private RepositoryItem GetRowEdit(RowProperties props_) {
            if (props_.RowEdit == null) {
                RepositoryItem item = null;
                try {
                    item = CreateRowEdit(props_);
                } catch (Exception) {
                    item = null;
                }
                item = item ?? new RepositoryItemTextEdit();
                if (item.RowContext == null) {
                    item.RowContext = GetContext(props_);
                }
                props_.RowEdit = item;
            }
            return props_.RowEdit;
        }

        /// <summary>
        /// The repository item for a row: the property's UITypeEditor, a check box for bool, a combo
        /// box of the converter's standard values, else a text editor.
        /// </summary>
        protected virtual RepositoryItem CreateRowEdit(RowProperties rowProps_) {
            DescriptorContext context = GetContext(rowProps_);
            PropertyDescriptor pd = context != null ? context.PropertyDescriptor : null;
            if (pd == null) {
                return new RepositoryItemTextEdit();
            }
            object value = GetValue(context);
            TypeConverter converter = pd.Converter;
            RepositoryItem result;

            var uiEditor = (value != null ? TypeDescriptor.GetEditor(value, typeof(UITypeEditor)) : null) as UITypeEditor
                           ?? pd.GetEditor(typeof(UITypeEditor)) as UITypeEditor;
            UITypeEditorEditStyle editStyle = uiEditor != null ? uiEditor.GetEditStyle(context) : UITypeEditorEditStyle.None;
            if (editStyle != UITypeEditorEditStyle.None) {
                var item = new RepositoryItemUITypeEditor { Editor = uiEditor };
                item.Buttons[0].Kind = editStyle == UITypeEditorEditStyle.Modal ? ButtonPredefines.Ellipsis : ButtonPredefines.Combo;
                item.TextEditStyle = converter != null && converter.CanConvertFrom(context, typeof(string))
                    ? TextEditStyles.Standard : TextEditStyles.DisableTextEditor;
                result = item;
            } else if (pd.PropertyType == typeof(bool) || value is bool) {
                result = new RepositoryItemCheckEdit();
            } else if (converter != null && converter.GetStandardValuesSupported(context)) {
                var item = new RepositoryItemComboBox();
                TypeConverter.StandardValuesCollection values = converter.GetStandardValues(context);
                if (values != null) {
                    item.Items.AddRange(values);
                }
                item.TextEditStyle = converter.GetStandardValuesExclusive(context) ? TextEditStyles.DisableTextEditor : TextEditStyles.Standard;
                result = item;
            } else {
                result = new RepositoryItemTextEdit();
            }
            result.ReadOnly = pd.IsReadOnly;
            result.RowContext = context;
            return MakeDefault(result);
        }

        /// <summary>Gives a repository item the in-place settings of the grid's cells (no border).</summary>
        protected RepositoryItem MakeDefault(RepositoryItem item_) {
            if (item_ != null) {
                item_.BorderStyle = BorderStyles.NoBorder;
            }
            return item_;
        }

        /// <summary>Fills the view info of a cell: its value (which sets the display text).</summary>
        protected virtual void UpdateEditViewInfoData(BaseEditViewInfo editViewInfo_, RowProperties props_, int recordIndex_) {
            editViewInfo_.EditValue = GetValue(GetContext(props_));
        }

        /// <summary>Opens the editor of the focused row.</summary>
        public void ShowEditor() {
            if (_inShowEditor) {
                // a handler of CustomRecordCellEditForEditing asks again after changing the item
                _reshowRequested = true;
                return;
            }
            BaseRow row = _focusedRow;
            if (_activeEditor != null || row == null || !row.Properties.Bindable || !_optionsBehavior.Editable || !Enabled) {
                return;
            }
            var showing = new CancelEventArgs();
            CancelEventHandler showingHandler = ShowingEditor;
            if (showingHandler != null) showingHandler(this, showing);
            if (showing.Cancel || IsReadOnlyRow(row)) {
                return;
            }

            BaseEdit editor;
            _inShowEditor = true;
            try {
                RepositoryItem item = GetRowEdit(row.Properties);
                int tries = 0;
                do {
                    _reshowRequested = false;
                    var evArgs = new GetCustomRowCellEditEventArgs(row, 0, 0, item);
                    GetCustomRowCellEditEventHandler handler = CustomRecordCellEditForEditing;
                    if (handler != null) handler(this, evArgs);
                    item = evArgs.RepositoryItem ?? item;
                } while (_reshowRequested && ++tries < 3);
                editor = item.CreateEditor();
            } catch (Exception) {
                return;
            } finally {
                _inShowEditor = false;
            }

            MakeRowVisible(row);
            editor.InplaceMode = true;
            editor.OnPropertiesChangedCore();
            editor.EditValue = GetValue(GetContext(row.Properties));
            editor.IsModified = false;
            editor.KeyDown += OnEditorKeyDown;
            editor.Leave += OnEditorLeave;
            var popupEdit = editor as PopupBaseEdit;
            if (popupEdit != null) {
                popupEdit.Closed += OnEditorPopupClosed;
            }
            _activeEditor = editor;
            _editorRow = row;
            UpdateEditorBounds();
            Controls.Add(editor);
            editor.Focus();

            EventHandler shownHandler = ShownEditor;
            if (shownHandler != null) shownHandler(this, EventArgs.Empty);
        }

        /// <summary>
        /// Stores the editor's value (when the user changed it) into the property, after the
        /// editor's and the grid's validation. False when the value was refused.
        /// </summary>
        public bool PostEditor() {
            BaseEdit editor = _activeEditor;
            BaseRow row = _editorRow;
            if (editor == null || row == null || !editor.IsModified) {
                return true;
            }
            bool valid = editor.DoValidate();
            var validateArgs = new BaseContainerValidateEditorEventArgs(editor.EditValue) {
                Valid = valid,
                ErrorText = valid ? null : editor.ErrorText
            };
            BaseContainerValidateEditorEventHandler validateHandler = ValidatingEditor;
            if (validateHandler != null) validateHandler(this, validateArgs);
            if (!validateArgs.Valid) {
                ShowInvalidValue(editor, validateArgs.ErrorText ?? Localizer.Active.GetLocalizedString(StringId.InvalidValueText), null, validateArgs.Value);
                return false;
            }

            DescriptorContext context = GetContext(row.Properties);
            if (context == null || context.PropertyDescriptor == null) {
                return true;
            }
            object value = validateArgs.Value;
            try {
                if (!ReferenceEquals(value, GetValue(context))) {
                    PropertyDescriptor pd = context.PropertyDescriptor;
                    pd.SetValue(context.Instance, ConvertValue(context, value));
                    WriteBackValueType(row, context);
                }
            } catch (Exception err) {
                Exception inner = err is TargetInvocationException && err.InnerException != null ? err.InnerException : err;
                ShowInvalidValue(editor, Localizer.Active.GetLocalizedString(StringId.InvalidValueText), inner, value);
                return false;
            }
            editor.IsModified = false;
            editor.ErrorText = null;

            CellValueChangedEventHandler changedHandler = CellValueChanged;
            if (changedHandler != null) changedHandler(this, new CellValueChangedEventArgs(row, 0, 0, GetValue(context)));
            Invalidate();
            return true;
        }

        /// <summary>A nested property of a value type changed a copy: store the copy in its parent property.</summary>
        private void WriteBackValueType(BaseRow row_, DescriptorContext context_) {
            while (context_.Instance != null && context_.Instance.GetType().IsValueType && row_.ParentRow != null) {
                DescriptorContext parent = GetContext(row_.ParentRow.Properties);
                if (parent == null || parent.PropertyDescriptor == null || parent.PropertyDescriptor.IsReadOnly) {
                    return;
                }
                parent.PropertyDescriptor.SetValue(parent.Instance, context_.Instance);
                row_ = row_.ParentRow;
                context_ = parent;
            }
        }

        /// <summary>The edited value in the property's type, through the property's converter.</summary>
        private static object ConvertValue(DescriptorContext context_, object value_) {
            PropertyDescriptor pd = context_.PropertyDescriptor;
            if (value_ == null || value_ is DBNull) {
                return null;
            }
            if (pd.PropertyType != typeof(object) && pd.PropertyType.IsInstanceOfType(value_)) {
                return value_;
            }
            TypeConverter converter = pd.Converter;
            if (converter == null) {
                return value_;
            }
            if (converter.CanConvertFrom(context_, value_.GetType())) {
                return converter.ConvertFrom(context_, CultureInfo.CurrentCulture, value_);
            }
            if (!(value_ is string) && converter.CanConvertFrom(context_, typeof(string))) {
                string text = TypeDescriptor.GetConverter(value_).ConvertToString(null, CultureInfo.CurrentCulture, value_);
                return converter.ConvertFrom(context_, CultureInfo.CurrentCulture, text);
            }
            return value_;
        }

        private void ShowInvalidValue(BaseEdit editor_, string errorText_, Exception exception_, object value_) {
            var evArgs = new InvalidValueExceptionEventArgs(errorText_, exception_, value_);
            InvalidValueExceptionEventHandler handler = InvalidValueException;
            if (handler != null) handler(this, evArgs);
            editor_.ErrorText = evArgs.ErrorText;
        }

        /// <summary>
        /// Posts the value and closes the editor. A refused value keeps the editor open, or throws a
        /// HideException while ContainerHelper allows hide exceptions.
        /// </summary>
        public void CloseEditor() {
            if (_activeEditor == null) {
                return;
            }
            if (PostEditor()) {
                HideEditor();
                return;
            }
            if (_containerHelper.AllowHideException) {
                throw new HideException(_activeEditor != null ? _activeEditor.ErrorText : null);
            }
        }

        /// <summary>Closes the editor without storing its value.</summary>
        public void HideEditor() {
            BaseEdit editor = _activeEditor;
            if (editor == null) {
                return;
            }
            bool hadFocus = editor.ContainsFocus;
            _activeEditor = null;
            _editorRow = null;
            editor.KeyDown -= OnEditorKeyDown;
            editor.Leave -= OnEditorLeave;
            var popupEdit = editor as PopupBaseEdit;
            if (popupEdit != null) {
                popupEdit.Closed -= OnEditorPopupClosed;
                popupEdit.CancelPopup();
            }
            Controls.Remove(editor);
            editor.Dispose();
            if (hadFocus && CanFocus) {
                Focus();
            }
            Invalidate();
        }

        private void CloseEditorQuietly() {
            try {
                CloseEditor();
            } catch (HideException) {
            }
            HideEditor();
        }

        private void OnEditorKeyDown(object sender_, KeyEventArgs evArgs_) {
            KeyEventHandler handler = EditorKeyDown;
            if (handler != null) handler(sender_, evArgs_);
            if (evArgs_.Handled) {
                return;
            }
            BaseEdit editor = sender_ as BaseEdit;
            if (evArgs_.KeyCode == Keys.Enter) {
                evArgs_.Handled = true;
                BeginInvoke(new MethodInvoker(() => {
                    if (_activeEditor == editor) CloseEditorQuietlyIfValid();
                }));
            } else if (evArgs_.KeyCode == Keys.Escape) {
                evArgs_.Handled = true;
                BeginInvoke(new MethodInvoker(() => {
                    if (_activeEditor == editor) HideEditor();
                }));
            }
        }

        private void CloseEditorQuietlyIfValid() {
            try {
                CloseEditor();
            } catch (HideException) {
            }
        }

        /// <summary>Focus left the editor (not to its popup window): post and close it.</summary>
        private void OnEditorLeave(object sender_, EventArgs evArgs_) {
            BaseEdit editor = sender_ as BaseEdit;
            if (!IsHandleCreated) {
                return;
            }
            BeginInvoke(new MethodInvoker(() => {
                var popupEdit = editor as PopupBaseEdit;
                if (_activeEditor == editor && editor != null && !editor.ContainsFocus && (popupEdit == null || !popupEdit.IsPopupOpen)) {
                    CloseEditorQuietlyIfValid();
                }
            }));
        }

        /// <summary>A popup closed with its value taken: post it once the popup's work is done.</summary>
        private void OnEditorPopupClosed(object sender_, ClosedEventArgs evArgs_) {
            if (evArgs_.CloseMode != PopupCloseMode.Normal || !IsHandleCreated) {
                return;
            }
            BaseEdit editor = sender_ as BaseEdit;
            BeginInvoke(new MethodInvoker(() => {
                if (_activeEditor == editor) {
                    PostEditor();
                    Invalidate();
                }
            }));
        }

        private void UpdateEditorBounds() {
            if (_activeEditor == null || _editorRow == null) {
                return;
            }
            int index = _visibleRows.IndexOf(_editorRow);
            if (index < _topIndex || index >= _topIndex + VisibleRowCount) {
                _activeEditor.Visible = false;
                return;
            }
            Rectangle cell = GetValueRect(index);
            cell.Height -= 1;
            _activeEditor.Bounds = cell;
            _activeEditor.Visible = true;
        }
        #endregion

        #region focus and keys
        private void SetFocusedRow(BaseRow row_) {
            if (ReferenceEquals(row_, _focusedRow)) {
                return;
            }
            if (_activeEditor != null) {
                CloseEditorQuietlyIfValid();
                if (_activeEditor != null) {
                    // the value was refused: the editor stays on its row
                    return;
                }
            }
            BaseRow old = _focusedRow;
            _focusedRow = row_;
            MakeRowVisible(row_);
            Invalidate();
            RaiseFocusedRowChanged(new FocusedRowChangedEventArgs(row_, old));
        }

        private void RaiseFocusedRowChanged(FocusedRowChangedEventArgs evArgs_) {
            FocusedRowChangedEventHandler handler = FocusedRowChanged;
            if (handler != null) handler(this, evArgs_);
        }

        protected override bool IsInputKey(Keys keyData_) {
            switch (keyData_ & Keys.KeyCode) {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                case Keys.PageUp:
                case Keys.PageDown:
                case Keys.Home:
                case Keys.End:
                case Keys.Enter:
                    return true;
                default:
                    return base.IsInputKey(keyData_);
            }
        }

        protected override void OnKeyDown(KeyEventArgs evArgs_) {
            base.OnKeyDown(evArgs_);
            if (evArgs_.Handled || _visibleRows.Count == 0) {
                return;
            }
            int index = _focusedRow != null ? _visibleRows.IndexOf(_focusedRow) : -1;
            switch (evArgs_.KeyCode) {
                case Keys.Up: index = Math.Max(0, index - 1); break;
                case Keys.Down: index = Math.Min(_visibleRows.Count - 1, index + 1); break;
                case Keys.PageUp: index = Math.Max(0, index - VisibleRowCount); break;
                case Keys.PageDown: index = Math.Min(_visibleRows.Count - 1, index + VisibleRowCount); break;
                case Keys.Home: index = 0; break;
                case Keys.End: index = _visibleRows.Count - 1; break;
                case Keys.Left:
                case Keys.Subtract:
                    if (_focusedRow != null && _focusedRow.HasChildren) _focusedRow.Expanded = false;
                    evArgs_.Handled = true;
                    return;
                case Keys.Right:
                case Keys.Add:
                    if (_focusedRow != null && _focusedRow.HasChildren) _focusedRow.Expanded = true;
                    evArgs_.Handled = true;
                    return;
                case Keys.Enter:
                case Keys.F2:
                    ShowEditor();
                    evArgs_.Handled = true;
                    return;
                default:
                    return;
            }
            evArgs_.Handled = true;
            if (index >= 0) {
                FocusedRow = _visibleRows[index];
            }
        }
        #endregion

        #region mouse
        private int HitRowIndex(Point location_) {
            if (!ViewRect.Contains(location_)) {
                return -1;
            }
            int index = _topIndex + location_.Y / RowHeight;
            return index < _visibleRows.Count ? index : -1;
        }

        private bool IsOnSplitter(Point location_) {
            return _optionsBehavior.ResizeRowHeaders && Math.Abs(location_.X - (BandLeft + _rowHeaderWidth)) <= 3
                   && HitRowIndex(location_) >= 0;
        }

        protected override void OnMouseDown(MouseEventArgs evArgs_) {
            base.OnMouseDown(evArgs_);
            if (CanFocus && !ContainsFocus) {
                Focus();
            }
            if (evArgs_.Button != MouseButtons.Left) {
                return;
            }
            if (IsOnSplitter(evArgs_.Location)) {
                _resizingHeaders = true;
                Capture = true;
                return;
            }
            int index = HitRowIndex(evArgs_.Location);
            if (index < 0) {
                CloseEditorQuietlyIfValid();
                return;
            }
            BaseRow row = _visibleRows[index];
            Rectangle header = GetHeaderRect(index);
            Rectangle button = GetTreeButtonRect(row, header);
            if (row.HasChildren && (!row.Properties.Bindable || button.Contains(evArgs_.Location))) {
                FocusedRow = row;
                row.Expanded = !row.Expanded;
                return;
            }
            FocusedRow = row;
            if (_focusedRow != row || !row.Properties.Bindable || !GetValueRect(index).Contains(evArgs_.Location)) {
                return;
            }
            ShowEditor();
            // the click that opened the editor also works in it
            Rectangle cell = GetValueRect(index);
            var checkEdit = _activeEditor as CheckEdit;
            var popupEdit = _activeEditor as PopupBaseEdit;
            if (checkEdit != null && evArgs_.X < cell.X + 20) {
                checkEdit.Toggle();
            } else if (popupEdit != null && evArgs_.X >= cell.Right - ButtonWidth * 2 && popupEdit.Properties.ActionButtonIndex < popupEdit.Properties.Buttons.Count) {
                popupEdit.PerformClick(popupEdit.Properties.Buttons[popupEdit.Properties.ActionButtonIndex]);
            }
        }

        protected override void OnMouseMove(MouseEventArgs evArgs_) {
            base.OnMouseMove(evArgs_);
            if (_resizingHeaders) {
                RowHeaderWidth = Math.Max(20, Math.Min(evArgs_.X - BandLeft, BandWidth - 20));
                return;
            }
            Cursor = IsOnSplitter(evArgs_.Location) ? Cursors.VSplit : Cursors.Default;
            string tip = string.Empty;
            int index = HitRowIndex(evArgs_.Location);
            string error;
            if (index >= 0 && _rowErrors.TryGetValue(_visibleRows[index].Properties, out error)) {
                tip = error;
            }
            if (tip != _toolTipText) {
                _toolTipText = tip;
                _toolTip.SetToolTip(this, tip);
            }
        }

        protected override void OnMouseUp(MouseEventArgs evArgs_) {
            base.OnMouseUp(evArgs_);
            if (_resizingHeaders) {
                _resizingHeaders = false;
                Capture = false;
            }
        }

        protected override void OnMouseWheel(MouseEventArgs evArgs_) {
            base.OnMouseWheel(evArgs_);
            TopVisibleRowIndex = _topIndex - Math.Sign(evArgs_.Delta) * 3;
        }
        #endregion

        #region layout and painting
        private Rectangle GetRowRect(int index_) {
            return new Rectangle(BandLeft, (index_ - _topIndex) * RowHeight, BandWidth, RowHeight);
        }

        private Rectangle GetHeaderRect(int index_) {
            Rectangle row = GetRowRect(index_);
            row.Width = Math.Min(_rowHeaderWidth, row.Width);
            return row;
        }

        private Rectangle GetValueRect(int index_) {
            Rectangle row = GetRowRect(index_);
            int left = row.X + _rowHeaderWidth + 1;
            return new Rectangle(left, row.Y, Math.Max(0, row.Right - left), row.Height);
        }

        private Rectangle GetTreeButtonRect(BaseRow row_, Rectangle header_) {
            int x = header_.X + row_.Level * LevelIndent + 3;
            return new Rectangle(x, header_.Y + (header_.Height - TreeButtonSize) / 2, TreeButtonSize, TreeButtonSize);
        }

        private void UpdateScrollBars() {
            int available = ClientRectangle.Width - (_vScrollBar.Visible ? _vScrollBar.Width : 0);
            bool needH = BandMinWidth > available && available > 0;
            if (_hScrollBar.Visible != needH) {
                _hScrollBar.Visible = needH;
            }
            if (needH) {
                _hScrollBar.Maximum = BandMinWidth;
                _hScrollBar.LargeChange = Math.Max(1, available);
                _hScrollBar.Value = Math.Min(_hScrollBar.Value, Math.Max(0, BandMinWidth - available));
            }
            int visibleCount = VisibleRowCount;
            bool needV = _visibleRows.Count > visibleCount;
            if (_vScrollBar.Visible != needV) {
                _vScrollBar.Visible = needV;
            }
            if (needV) {
                _vScrollBar.Minimum = 0;
                _vScrollBar.Maximum = Math.Max(0, _visibleRows.Count - 1);
                _vScrollBar.LargeChange = Math.Max(1, visibleCount);
                _vScrollBar.SmallChange = 1;
                _vScrollBar.Value = Math.Max(0, Math.Min(_topIndex, _vScrollBar.Maximum));
            } else if (_topIndex != 0) {
                _topIndex = 0;
                Invalidate();
            }
        }

        protected override void OnResize(EventArgs evArgs_) {
            base.OnResize(evArgs_);
            if (!_optionsView.FixRowHeaderPanelWidth && _lastWidth > 0 && Width > 0) {
                _rowHeaderWidth = Math.Max(10, _rowHeaderWidth * Width / _lastWidth);
            }
            _lastWidth = Width;
            UpdateScrollBars();
            UpdateEditorBounds();
        }

        protected override void OnFontChanged(EventArgs evArgs_) {
            base.OnFontChanged(evArgs_);
            OnRowsChanged();
        }

        protected override void OnPaint(PaintEventArgs evArgs_) {
            base.OnPaint(evArgs_);
            Graphics graphics = evArgs_.Graphics;
            Rectangle view = ViewRect;
            AppearanceObject background = AppearanceObject.Combine(_appearance.RecordValue, DefaultValueAppearance());
            using (var cache = new GraphicsCache(graphics)) {
                graphics.FillRectangle(cache.GetSolidBrush(background.BackColor), ClientRectangle);
                _rowErrors.Clear();
                int top = _topIndex;
                int last = Math.Min(_visibleRows.Count, top + VisibleRowCount + 1);
                Color horzLine = _appearance.HorzLine.BackColor.IsEmpty ? SystemColors.ControlLight : _appearance.HorzLine.BackColor;
                Color vertLine = _appearance.VertLine.BackColor.IsEmpty ? SystemColors.ControlLight : _appearance.VertLine.BackColor;
                for (int index = top; index < last; index++) {
                    BaseRow row = _visibleRows[index];
                    Rectangle rowRect = GetRowRect(index);
                    if (row.Properties.Bindable) {
                        DrawHeader(cache, row, GetHeaderRect(index));
                        DrawValue(cache, row, GetValueRect(index));
                        using (var pen = new Pen(vertLine)) {
                            graphics.DrawLine(pen, rowRect.X + _rowHeaderWidth, rowRect.Y, rowRect.X + _rowHeaderWidth, rowRect.Bottom);
                        }
                    } else {
                        DrawCategory(cache, row, rowRect);
                    }
                    using (var pen = new Pen(horzLine)) {
                        graphics.DrawLine(pen, rowRect.X, rowRect.Bottom - 1, rowRect.Right, rowRect.Bottom - 1);
                    }
                }
            }
        }

        private AppearanceObject DefaultValueAppearance() {
            var result = new AppearanceObject();
            result.BackColor = SystemColors.Window;
            result.ForeColor = SystemColors.WindowText;
            result.Font = Font;
            return result;
        }

        private void DrawCategory(GraphicsCache cache_, BaseRow row_, Rectangle bounds_) {
            var fallback = new AppearanceObject();
            fallback.BackColor = SystemColors.Control;
            fallback.ForeColor = SystemColors.ControlText;
            fallback.Font = new Font(Font, FontStyle.Bold);
            bool focused = ReferenceEquals(row_, _focusedRow);
            AppearanceObject appearance = AppearanceObject.Combine(focused && ContainsFocus ? _appearance.FocusedRow : null,
                                                                   _appearance.Category, fallback);
            appearance.FillRectangle(cache_, bounds_);
            Rectangle button = GetTreeButtonRect(row_, bounds_);
            if (row_.HasChildren) {
                DrawTreeButton(cache_, button, row_.Expanded, appearance.ForeColor);
            }
            var caption = new Rectangle(button.Right + 4, bounds_.Y, Math.Max(0, bounds_.Right - button.Right - 4), bounds_.Height);
            appearance.DrawString(cache_, row_.Properties.Caption, caption);
        }

        private void DrawHeader(GraphicsCache cache_, BaseRow row_, Rectangle bounds_) {
            bool focused = ReferenceEquals(row_, _focusedRow);
            var fallback = new AppearanceObject();
            fallback.BackColor = SystemColors.Control;
            fallback.ForeColor = SystemColors.ControlText;
            fallback.Font = Font;
            AppearanceObject focusedAppearance = focused ? (ContainsFocus ? _appearance.FocusedRow : _appearance.HideSelectionRow) : null;
            AppearanceObject appearance = AppearanceObject.Combine(Enabled ? null : _appearance.DisabledRow, focusedAppearance, row_.Appearance,
                                                                   IsReadOnlyRow(row_) ? _appearance.ReadOnlyRow : null,
                                                                   _appearance.RowHeaderPanel, fallback);
            Rectangle button = GetTreeButtonRect(row_, bounds_);
            int captionLeft = button.Right + 3;
            var caption = new Rectangle(captionLeft, bounds_.Y, Math.Max(0, bounds_.Right - captionLeft - 2), bounds_.Height);
            Rectangle focusRect = Rectangle.Inflate(caption, 0, -2);
            var evArgs = new CustomDrawRowHeaderCellEventArgs(row_, appearance, cache_, bounds_, caption, focusRect, focused);
            CustomDrawRowHeaderCellEventHandler handler = CustomDrawRowHeaderCell;
            if (handler != null) {
                try {
                    handler(this, evArgs);
                } catch (Exception) {
                    evArgs.Handled = false;
                }
            }
            if (!evArgs.Handled) {
                appearance.FillRectangle(cache_, bounds_);
                appearance.DrawString(cache_, evArgs.Caption, caption);
                if (focused && ContainsFocus) {
                    XPaint.Graphics.DrawFocusRectangle(cache_.Graphics, focusRect, appearance.ForeColor, appearance.BackColor);
                }
            }
            if (row_.HasChildren) {
                DrawTreeButton(cache_, button, row_.Expanded, appearance.ForeColor);
            }
        }

        private static void DrawTreeButton(GraphicsCache cache_, Rectangle bounds_, bool expanded_, Color color_) {
            Graphics graphics = cache_.Graphics;
            using (var pen = new Pen(color_.IsEmpty ? SystemColors.ControlText : color_)) {
                graphics.DrawRectangle(pen, bounds_.X, bounds_.Y, bounds_.Width - 1, bounds_.Height - 1);
                int middleY = bounds_.Y + bounds_.Height / 2;
                int middleX = bounds_.X + bounds_.Width / 2;
                graphics.DrawLine(pen, bounds_.X + 2, middleY, bounds_.Right - 3, middleY);
                if (!expanded_) {
                    graphics.DrawLine(pen, middleX, bounds_.Y + 2, middleX, bounds_.Bottom - 3);
                }
            }
        }

        private void DrawValue(GraphicsCache cache_, BaseRow row_, Rectangle bounds_) {
            if (bounds_.Width <= 0) {
                return;
            }
            bool focused = ReferenceEquals(row_, _focusedRow);
            bool readOnly = IsReadOnlyRow(row_);
            AppearanceObject appearance = AppearanceObject.Combine(focused && ContainsFocus ? _appearance.FocusedCell : null,
                                                                   focused ? _appearance.FocusedRecord : null,
                                                                   row_.Appearance,
                                                                   readOnly ? _appearance.ReadOnlyRecordValue : null,
                                                                   _appearance.RecordValue, DefaultValueAppearance());
            appearance.FillRectangle(cache_, bounds_);
            try {
                RepositoryItem item = GetRowEdit(row_.Properties);
                var buttonItem = item as RepositoryItemButtonEdit;
                bool showButton = buttonItem != null && !readOnly && buttonItem.Buttons.Count > 0
                                  && (ShowButtonMode == ShowButtonModeEnum.ShowAlways || focused);
                Rectangle content = bounds_;
                if (showButton) {
                    content.Width = Math.Max(0, content.Width - ButtonWidth);
                }
                BaseEditViewInfo viewInfo = item.CreateViewInfo();
                viewInfo.Bounds = content;
                viewInfo.PaintAppearance = appearance;
                UpdateEditViewInfoData(viewInfo, row_.Properties, 0);
                viewInfo.CalcViewInfo(cache_.Graphics);
                item.CreatePainter().Draw(new ControlGraphicsInfoArgs(viewInfo, cache_, content));
                if (showButton) {
                    var button = new Rectangle(content.Right, bounds_.Y + 1, ButtonWidth, bounds_.Height - 3);
                    ControlPaint.DrawComboButton(cache_.Graphics, button, ButtonState.Flat);
                }
            } catch (Exception) {
                // a value that cannot be shown leaves its cell empty
            }
            string error;
            if (_rowErrors.TryGetValue(row_.Properties, out error)) {
                int size = Math.Min(12, bounds_.Height - 4);
                var mark = new Rectangle(bounds_.Right - size - 2, bounds_.Y + (bounds_.Height - size) / 2, size, size);
                cache_.Graphics.FillEllipse(Brushes.Red, mark);
                using (var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                using (var font = new Font(Font.FontFamily, Math.Max(6f, size * 0.6f), FontStyle.Bold, GraphicsUnit.Pixel)) {
                    cache_.Graphics.DrawString("!", font, Brushes.White, mark, format);
                }
            }
        }
        #endregion

        #region ISupportInitialize
        public void BeginInit() {
            _initCount++;
        }

        public void EndInit() {
            if (_initCount > 0 && --_initCount == 0 && _rebuildPending) {
                _rebuildPending = false;
                RebuildRows();
            }
        }
        #endregion

        protected override void Dispose(bool disposing_) {
            if (disposing_) {
                HideEditor();
                _toolTip.Dispose();
            }
            base.Dispose(disposing_);
        }
        #endregion

        #region nested types
        /// <summary>Services of the grid for the type converters and editors of its rows.</summary>
        private sealed class ServiceProvider : IServiceProvider {
            private readonly PropertyGridControl _grid;

            public ServiceProvider(PropertyGridControl grid_) {
                _grid = grid_;
            }

            public object GetService(Type serviceType_) {
                if (serviceType_ == typeof(PropertyGridControl)) {
                    return _grid;
                }
                return _grid.Site != null ? _grid.Site.GetService(serviceType_) : null;
            }
        }
        #endregion
    }
}
