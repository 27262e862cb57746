// Stand-in for DevExpress (not the real library): DevExpress.XtraVerticalGrid.Rows, the rows of a
// vertical grid: category rows and rows that edit one property.
namespace DevExpress.XtraVerticalGrid.Rows {
    using DevExpress.Utils;
    using DevExpress.XtraEditors.Repository;

    /// <summary>What a row shows: its caption, and for an editing row the property (FieldName) and its editor.</summary>
    public class RowProperties {
        #region constructors
        public RowProperties(string fieldName_, string caption_, bool bindable_) {
            FieldName = fieldName_ ?? string.Empty;
            Caption = caption_ ?? string.Empty;
            Bindable = bindable_;
        }
        #endregion

        #region properties
        /// <summary>Path of the property the row edits ("Parent.Child" for nested properties).</summary>
        public string FieldName { get; private set; }
        public string Caption { get; set; }
        /// <summary>False for category rows, which edit nothing.</summary>
        public bool Bindable { get; private set; }
        public BaseRow Row { get; internal set; }
        /// <summary>The repository item the cell is shown and edited with.</summary>
        public RepositoryItem RowEdit { get; set; }
        #endregion
    }

    public abstract class BaseRow {
        #region fields
        private bool _expanded;
        private bool _visible = true;
        #endregion

        #region constructors
        protected BaseRow(RowProperties properties_) {
            Properties = properties_;
            properties_.Row = this;
            ChildRows = new VGridRows(this);
        }
        #endregion

        #region properties
        public RowProperties Properties { get; private set; }

        /// <summary>Colours of the row; a back colour set here paints the whole row.</summary>
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public VGridRows ChildRows { get; private set; }

        public BaseRow ParentRow { get; internal set; }

        public bool HasChildren { get { return ChildRows.Count > 0; } }

        public bool Expanded {
            get { return _expanded; }
            set { _expanded = value; OnLayoutChanged(); }
        }

        public bool Visible {
            get { return _visible; }
            set { _visible = value; OnLayoutChanged(); }
        }

        /// <summary>Nesting depth; rows at the top are at level 0.</summary>
        public int Level { get { return ParentRow == null ? 0 : ParentRow.Level + 1; } }

        public PropertyGridControl Grid { get; internal set; }
        #endregion

        #region methods
        /// <summary>The properties of a cell of the row; rows here have one cell.</summary>
        public RowProperties GetRowProperties(int cellIndex_) {
            return Properties;
        }

        private void OnLayoutChanged() {
            if (Grid != null) {
                Grid.OnRowsChanged();
            }
        }
        #endregion
    }

    /// <summary>A row that groups the rows of one category.</summary>
    public class CategoryRow : BaseRow {
        public CategoryRow(string caption_)
            : base(new RowProperties(null, caption_, false)) {
            Expanded = true;
        }
    }

    /// <summary>A row that shows and edits one property of the selected object.</summary>
    public class PGridEditorRow : BaseRow {
        public PGridEditorRow(string fieldName_, string caption_)
            : base(new RowProperties(fieldName_, caption_, true)) {
        }
    }
}
