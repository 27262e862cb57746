// Stand-in for DevExpress (not the real library): repository items of CheckEdit and TrackBarControl.
namespace DevExpress.XtraEditors.Repository {
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Windows.Forms;
    using DevExpress.XtraEditors.Controls;

    public class RepositoryItemCheckEdit : RepositoryItem {
        #region fields
        private static readonly object EventQueryCheckStateByValue = new object();
        private string _caption = string.Empty;
        #endregion

        #region events
        /// <summary>Lets handlers map an edit value to a check state.</summary>
        public event QueryCheckStateByValueEventHandler QueryCheckStateByValue {
            add { Events.AddHandler(EventQueryCheckStateByValue, value); }
            remove { Events.RemoveHandler(EventQueryCheckStateByValue, value); }
        }
        #endregion

        #region properties
        public override string EditorTypeName { get { return "CheckEdit"; } }

        /// <summary>Text beside the check box.</summary>
        public string Caption {
            get { return _caption; }
            set { _caption = value ?? string.Empty; OnPropertiesChanged(); }
        }

        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
        public object ValueGrayed { get; set; }
        #endregion

        #region methods
        public override void Assign(RepositoryItem item_) {
            base.Assign(item_);
            var source = item_ as RepositoryItemCheckEdit;
            if (source != null) {
                _caption = source._caption;
                ValueChecked = source.ValueChecked;
                ValueUnchecked = source.ValueUnchecked;
                ValueGrayed = source.ValueGrayed;
            }
        }

        /// <summary>The value standing for a check state.</summary>
        public object GetValueByState(CheckState state_) {
            switch (state_) {
                case CheckState.Checked: return ValueChecked;
                case CheckState.Unchecked: return ValueUnchecked;
                default: return ValueGrayed;
            }
        }

        /// <summary>
        /// The check state of a value: as QueryCheckStateByValue handlers say, else by
        /// ValueChecked/ValueUnchecked, else a non-zero number (through the value's converter)
        /// is checked.
        /// </summary>
        public CheckState GetCheckState(object sender_, object editValue_) {
            var evArgs = new QueryCheckStateByValueEventArgs(editValue_);
            var handler = (QueryCheckStateByValueEventHandler)GetHandler(EventQueryCheckStateByValue);
            if (handler != null) handler(sender_, evArgs);
            if (evArgs.Handled) {
                return evArgs.CheckState;
            }
            if (Equals(editValue_, ValueChecked)) return CheckState.Checked;
            if (Equals(editValue_, ValueUnchecked)) return CheckState.Unchecked;
            if (editValue_ == null || editValue_ is DBNull || Equals(editValue_, ValueGrayed)) return CheckState.Indeterminate;
            if (editValue_ is bool) return (bool)editValue_ ? CheckState.Checked : CheckState.Unchecked;
            try {
                ITypeDescriptorContext context = RowContext;
                TypeConverter converter = TypeDescriptor.GetConverter(editValue_);
                if (converter.CanConvertTo(context, typeof(int))) {
                    object number = converter.ConvertTo(context, CultureInfo.InvariantCulture, editValue_, typeof(int));
                    return Convert.ToInt32(number, CultureInfo.InvariantCulture) != 0 ? CheckState.Checked : CheckState.Unchecked;
                }
                if (editValue_ is IConvertible) {
                    return Convert.ToBoolean(editValue_, CultureInfo.InvariantCulture) ? CheckState.Checked : CheckState.Unchecked;
                }
            } catch (Exception) {
            }
            return CheckState.Unchecked;
        }
        #endregion
    }

    public class RepositoryItemTrackBar : RepositoryItem {
        #region fields
        private static readonly object EventBeforeShowValueToolTip = new object();
        private int _minimum;
        private int _maximum = 10;
        #endregion

        #region events
        /// <summary>The value tool tip is about to show; handlers may change its text.</summary>
        public event TrackBarValueToolTipEventHandler BeforeShowValueToolTip {
            add { Events.AddHandler(EventBeforeShowValueToolTip, value); }
            remove { Events.RemoveHandler(EventBeforeShowValueToolTip, value); }
        }
        #endregion

        #region properties
        public override string EditorTypeName { get { return "TrackBarControl"; } }

        public int Minimum {
            get { return _minimum; }
            set { _minimum = value; OnPropertiesChanged(); }
        }

        public int Maximum {
            get { return _maximum; }
            set { _maximum = value; OnPropertiesChanged(); }
        }

        public int SmallChange { get; set; } = 1;
        public int LargeChange { get; set; } = 5;
        /// <summary>Shows the value in a tool tip while the thumb is moved.</summary>
        public bool ShowValueToolTip { get; set; }
        public bool HighlightSelectedRange { get; set; } = true;
        #endregion

        #region methods
        public override void Assign(RepositoryItem item_) {
            base.Assign(item_);
            var source = item_ as RepositoryItemTrackBar;
            if (source != null) {
                _minimum = source._minimum;
                _maximum = source._maximum;
                SmallChange = source.SmallChange;
                LargeChange = source.LargeChange;
                ShowValueToolTip = source.ShowValueToolTip;
                HighlightSelectedRange = source.HighlightSelectedRange;
            }
        }

        internal void RaiseBeforeShowValueToolTip(object sender_, TrackBarValueToolTipEventArgs evArgs_) {
            var handler = (TrackBarValueToolTipEventHandler)GetHandler(EventBeforeShowValueToolTip);
            if (handler != null) handler(sender_, evArgs_);
        }
        #endregion
    }
}
