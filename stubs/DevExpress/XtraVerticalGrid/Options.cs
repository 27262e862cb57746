// Stand-in for DevExpress (not the real library): options, enums, appearances and scroll bars of
// DevExpress.XtraVerticalGrid.
namespace DevExpress.XtraVerticalGrid {
    using System;
    using System.Windows.Forms;
    using DevExpress.LookAndFeel;
    using DevExpress.Utils;

    /// <summary>How records are laid out; the stand-in shows one record (SingleRecordView) in every style.</summary>
    public enum LayoutViewStyle {
        BandsView,
        SingleRecordView,
        MultiRecordView
    }

    /// <summary>How the expand buttons of rows look.</summary>
    public enum TreeButtonStyle {
        Default,
        ExplorerBar,
        TreeView
    }

    /// <summary>Which cells show their editor buttons.</summary>
    public enum ShowButtonModeEnum {
        ShowAlways,
        ShowForFocusedRow,
        ShowForFocusedCell,
        ShowForFocusedRecord,
        ShowOnlyInEditor
    }

    /// <summary>Order of the property rows: as the object lists them, or by name.</summary>
    public enum PropertySort {
        NoSort,
        Alphabetical
    }

    public class VGridOptionsView {
        #region fields
        private readonly Action _changed;
        private bool _showRootCategories = true;
        #endregion

        #region constructors
        internal VGridOptionsView(Action changed_) {
            _changed = changed_;
        }
        #endregion

        #region properties
        /// <summary>Groups the rows under their category rows.</summary>
        public bool ShowRootCategories {
            get { return _showRootCategories; }
            set { _showRootCategories = value; _changed(); }
        }

        /// <summary>False lets the header column grow and shrink with the grid.</summary>
        public bool FixRowHeaderPanelWidth { get; set; }
        #endregion
    }

    public class PGridOptionsBehavior {
        #region fields
        private readonly Action _changed;
        private PropertySort _propertySort = PropertySort.Alphabetical;
        private bool _editable = true;
        #endregion

        #region constructors
        internal PGridOptionsBehavior(Action changed_) {
            _changed = changed_;
        }
        #endregion

        #region properties
        public PropertySort PropertySort {
            get { return _propertySort; }
            set { _propertySort = value; _changed(); }
        }

        /// <summary>Lets the user drag the line between headers and values.</summary>
        public bool ResizeRowHeaders { get; set; } = true;

        public bool Editable {
            get { return _editable; }
            set { _editable = value; _changed(); }
        }
        #endregion
    }

    /// <summary>The appearances of the parts of a vertical grid.</summary>
    public class VGridAppearanceCollection {
        #region constructors
        internal VGridAppearanceCollection(EventHandler changed_) {
            foreach (AppearanceObject appearance in new[] { Category, DisabledRow, FocusedCell, FocusedRecord, FocusedRow,
                                                            HideSelectionRow, HorzLine, VertLine, PressedRow, ReadOnlyRecordValue,
                                                            ReadOnlyRow, RecordValue, RowHeaderPanel }) {
                appearance.Changed += changed_;
            }
        }
        #endregion

        #region properties
        public AppearanceObject Category { get; } = new AppearanceObject();
        public AppearanceObject DisabledRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject FocusedRecord { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject HorzLine { get; } = new AppearanceObject();
        public AppearanceObject VertLine { get; } = new AppearanceObject();
        public AppearanceObject PressedRow { get; } = new AppearanceObject();
        public AppearanceObject ReadOnlyRecordValue { get; } = new AppearanceObject();
        public AppearanceObject ReadOnlyRow { get; } = new AppearanceObject();
        public AppearanceObject RecordValue { get; } = new AppearanceObject();
        public AppearanceObject RowHeaderPanel { get; } = new AppearanceObject();
        #endregion
    }

    public class VGridHorzScrollBar : HScrollBar {
        #region properties
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        #endregion
    }

    public class VGridVertScrollBar : VScrollBar {
        #region properties
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        #endregion
    }
}
