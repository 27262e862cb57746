// Stand-in for DevExpress (not the real library): event arguments and handlers of
// DevExpress.XtraVerticalGrid.Events.
namespace DevExpress.XtraVerticalGrid.Events {
    using System;
    using System.Drawing;
    using DevExpress.Utils;
    using DevExpress.Utils.Drawing;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraVerticalGrid.Rows;

    /// <summary>A header cell is about to be painted; Handled skips the grid's own painting.</summary>
    public class CustomDrawRowHeaderCellEventArgs : EventArgs {
        public CustomDrawRowHeaderCellEventArgs(BaseRow row_, AppearanceObject appearance_, GraphicsCache cache_,
                                                Rectangle bounds_, Rectangle captionRect_, Rectangle focusRect_, bool focused_) {
            Row = row_;
            Appearance = appearance_;
            Cache = cache_;
            Bounds = bounds_;
            CaptionRect = captionRect_;
            FocusRect = focusRect_;
            Focused = focused_;
        }

        public BaseRow Row { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public GraphicsCache Cache { get; private set; }
        public Graphics Graphics { get { return Cache.Graphics; } }
        public Rectangle Bounds { get; private set; }
        public Rectangle CaptionRect { get; private set; }
        public Rectangle FocusRect { get; private set; }
        public string Caption { get { return Row.Properties.Caption; } }
        public bool Focused { get; private set; }
        public bool Handled { get; set; }
    }

    public delegate void CustomDrawRowHeaderCellEventHandler(object sender, CustomDrawRowHeaderCellEventArgs e);

    /// <summary>A cell value was stored into the selected object.</summary>
    public class CellValueChangedEventArgs : EventArgs {
        public CellValueChangedEventArgs(BaseRow row_, int recordIndex_, int cellIndex_, object value_) {
            Row = row_;
            RecordIndex = recordIndex_;
            CellIndex = cellIndex_;
            Value = value_;
        }

        public BaseRow Row { get; private set; }
        public int RecordIndex { get; private set; }
        public int CellIndex { get; private set; }
        public object Value { get; private set; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    /// <summary>Which repository item edits a cell; handlers may change or replace it.</summary>
    public class GetCustomRowCellEditEventArgs : EventArgs {
        public GetCustomRowCellEditEventArgs(BaseRow row_, int recordIndex_, int cellIndex_, RepositoryItem repositoryItem_) {
            Row = row_;
            RecordIndex = recordIndex_;
            CellIndex = cellIndex_;
            RepositoryItem = repositoryItem_;
        }

        public BaseRow Row { get; private set; }
        public int RecordIndex { get; private set; }
        public int CellIndex { get; private set; }
        public RepositoryItem RepositoryItem { get; set; }
    }

    public delegate void GetCustomRowCellEditEventHandler(object sender, GetCustomRowCellEditEventArgs e);

    public class FocusedRowChangedEventArgs : EventArgs {
        public FocusedRowChangedEventArgs(BaseRow row_, BaseRow oldRow_) {
            Row = row_;
            OldRow = oldRow_;
        }

        public BaseRow Row { get; private set; }
        public BaseRow OldRow { get; private set; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);
}
