// Stand-in for DevExpress (not the real library): DevExpress.XtraVerticalGrid.VGridRows, the rows
// at one level of a vertical grid.
namespace DevExpress.XtraVerticalGrid {
    using System.Collections.ObjectModel;
    using DevExpress.XtraVerticalGrid.Rows;

    public class VGridRows : Collection<BaseRow> {
        #region fields
        private readonly BaseRow _parentRow;
        #endregion

        #region constructors
        internal VGridRows(BaseRow parentRow_) {
            _parentRow = parentRow_;
        }
        #endregion

        #region properties
        internal PropertyGridControl Grid { get; set; }

        /// <summary>The row at the index; null where no row stands at it.</summary>
        public new BaseRow this[int index_] {
            get { return index_ >= 0 && index_ < Count ? base[index_] : null; }
        }
        #endregion

        #region methods
        protected override void InsertItem(int index_, BaseRow item_) {
            base.InsertItem(index_, item_);
            item_.ParentRow = _parentRow;
            SetGrid(item_, _parentRow != null ? _parentRow.Grid : Grid);
        }

        private static void SetGrid(BaseRow row_, PropertyGridControl grid_) {
            row_.Grid = grid_;
            foreach (BaseRow child in row_.ChildRows) {
                SetGrid(child, grid_);
            }
        }
        #endregion
    }
}
