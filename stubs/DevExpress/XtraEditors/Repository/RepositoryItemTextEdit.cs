// Stand-in for DevExpress (not the real library): repository items of the text based editors
// (TextEdit, ButtonEdit, popup editors, SpinEdit).
namespace DevExpress.XtraEditors.Repository {
    using System;
    using System.Drawing;
    using DevExpress.Utils;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Mask;

    public class RepositoryItemTextEdit : RepositoryItem {
        #region fields
        private readonly MaskProperties _mask = new MaskProperties();
        private DefaultBoolean _allowNullInput = DefaultBoolean.Default;
        #endregion

        #region properties
        public override string EditorTypeName { get { return "TextEdit"; } }

        /// <summary>The mask the finished text must fit.</summary>
        public MaskProperties Mask { get { return _mask; } }

        /// <summary>False refuses an empty text.</summary>
        public DefaultBoolean AllowNullInput {
            get { return _allowNullInput; }
            set { _allowNullInput = value; }
        }
        #endregion

        #region methods
        public override void Assign(RepositoryItem item_) {
            base.Assign(item_);
            var source = item_ as RepositoryItemTextEdit;
            if (source != null) {
                _mask.Assign(source._mask);
                _allowNullInput = source._allowNullInput;
            }
        }
        #endregion
    }

    /// <summary>A text editor with buttons at its right.</summary>
    public class RepositoryItemButtonEdit : RepositoryItemTextEdit {
        #region fields
        private static readonly object EventButtonPressed = new object();
        private readonly EditorButtonCollection _buttons = new EditorButtonCollection();
        private TextEditStyles _textEditStyle = TextEditStyles.Standard;
        #endregion

        #region constructors
        public RepositoryItemButtonEdit() {
            CreateDefaultButtons(_buttons);
        }
        #endregion

        #region events
        public event ButtonPressedEventHandler ButtonPressed {
            add { Events.AddHandler(EventButtonPressed, value); }
            remove { Events.RemoveHandler(EventButtonPressed, value); }
        }
        #endregion

        #region properties
        public override string EditorTypeName { get { return "ButtonEdit"; } }

        public EditorButtonCollection Buttons { get { return _buttons; } }

        public TextEditStyles TextEditStyle {
            get { return _textEditStyle; }
            set { _textEditStyle = value; OnPropertiesChanged(); }
        }

        /// <summary>Index of the button that does the editor's main action (opens its popup).</summary>
        public int ActionButtonIndex { get; set; }
        #endregion

        #region methods
        protected virtual void CreateDefaultButtons(EditorButtonCollection buttons_) {
            buttons_.Add(new EditorButton(ButtonPredefines.Ellipsis));
        }

        public override void Assign(RepositoryItem item_) {
            base.Assign(item_);
            var source = item_ as RepositoryItemButtonEdit;
            if (source != null) {
                _buttons.Clear();
                foreach (EditorButton button in source._buttons) {
                    _buttons.Add(button.Copy());
                }
                _textEditStyle = source._textEditStyle;
                ActionButtonIndex = source.ActionButtonIndex;
            }
        }

        internal void RaiseButtonPressed(object sender_, ButtonPressedEventArgs evArgs_) {
            var handler = (ButtonPressedEventHandler)GetHandler(EventButtonPressed);
            if (handler != null) handler(sender_, evArgs_);
        }
        #endregion
    }

    /// <summary>An editor with a popup window.</summary>
    public class RepositoryItemPopupBase : RepositoryItemButtonEdit {
        #region fields
        private static readonly object EventClosed = new object();
        private static readonly object EventPopup = new object();
        #endregion

        #region events
        /// <summary>The popup window was shown.</summary>
        public event EventHandler Popup {
            add { Events.AddHandler(EventPopup, value); }
            remove { Events.RemoveHandler(EventPopup, value); }
        }

        /// <summary>The popup window was closed; CloseMode tells whether its value was taken.</summary>
        public event ClosedEventHandler Closed {
            add { Events.AddHandler(EventClosed, value); }
            remove { Events.RemoveHandler(EventClosed, value); }
        }
        #endregion

        #region properties
        public override string EditorTypeName { get { return "PopupBaseEdit"; } }

        /// <summary>Smallest size of the popup window.</summary>
        public Size PopupFormMinSize { get; set; }
        #endregion

        #region methods
        protected override void CreateDefaultButtons(EditorButtonCollection buttons_) {
            buttons_.Add(new EditorButton(ButtonPredefines.Combo));
        }

        public override void Assign(RepositoryItem item_) {
            base.Assign(item_);
            var source = item_ as RepositoryItemPopupBase;
            if (source != null) {
                PopupFormMinSize = source.PopupFormMinSize;
            }
        }

        internal void RaisePopup(object sender_, EventArgs evArgs_) {
            var handler = (EventHandler)GetHandler(EventPopup);
            if (handler != null) handler(sender_, evArgs_);
        }

        internal void RaiseClosed(object sender_, ClosedEventArgs evArgs_) {
            var handler = (ClosedEventHandler)GetHandler(EventClosed);
            if (handler != null) handler(sender_, evArgs_);
        }
        #endregion
    }

    /// <summary>A popup editor that shows a PopupContainerControl.</summary>
    public class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase {
        #region properties
        public override string EditorTypeName { get { return "PopupContainerEdit"; } }

        public PopupContainerControl PopupControl { get; set; }
        #endregion

        #region methods
        public override void Assign(RepositoryItem item_) {
            base.Assign(item_);
            var source = item_ as RepositoryItemPopupContainerEdit;
            if (source != null) {
                PopupControl = source.PopupControl;
            }
        }
        #endregion
    }

    /// <summary>A popup editor that picks one of its Items.</summary>
    public class RepositoryItemComboBox : RepositoryItemPopupBase {
        #region fields
        private readonly ComboBoxItemCollection _items = new ComboBoxItemCollection();
        #endregion

        #region properties
        public override string EditorTypeName { get { return "ComboBoxEdit"; } }

        public ComboBoxItemCollection Items { get { return _items; } }
        #endregion

        #region methods
        public override void Assign(RepositoryItem item_) {
            base.Assign(item_);
            var source = item_ as RepositoryItemComboBox;
            if (source != null) {
                _items.Clear();
                _items.AddRange(source._items);
            }
        }
        #endregion
    }

    /// <summary>A number editor that steps its value by Increment within MinValue..MaxValue.</summary>
    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit {
        #region properties
        public override string EditorTypeName { get { return "SpinEdit"; } }

        /// <summary>Lower limit; no limits while MinValue is not below MaxValue.</summary>
        public decimal MinValue { get; set; }
        public decimal MaxValue { get; set; }
        public decimal Increment { get; set; } = 1m;
        /// <summary>False rounds values to whole numbers.</summary>
        public bool IsFloatValue { get; set; } = true;
        #endregion

        #region methods
        protected override void CreateDefaultButtons(EditorButtonCollection buttons_) {
            buttons_.Add(new EditorButton(ButtonPredefines.SpinUp));
            buttons_.Add(new EditorButton(ButtonPredefines.SpinDown));
        }

        public override void Assign(RepositoryItem item_) {
            base.Assign(item_);
            var source = item_ as RepositoryItemSpinEdit;
            if (source != null) {
                MinValue = source.MinValue;
                MaxValue = source.MaxValue;
                Increment = source.Increment;
                IsFloatValue = source.IsFloatValue;
            }
        }

        /// <summary>The value kept within the limits (when set) and rounded unless IsFloatValue.</summary>
        public decimal CheckValue(decimal value_) {
            if (MinValue < MaxValue) {
                value_ = Math.Max(MinValue, Math.Min(MaxValue, value_));
            }
            return IsFloatValue ? value_ : Math.Round(value_);
        }
        #endregion
    }
}
