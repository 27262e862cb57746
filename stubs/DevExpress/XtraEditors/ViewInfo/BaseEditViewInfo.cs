// Stand-in for DevExpress (not the real library): DevExpress.XtraEditors.ViewInfo, what a container
// paints for one cell: the value, its display text and the rectangles.
namespace DevExpress.XtraEditors.ViewInfo {
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.Utils.Drawing;
    using DevExpress.XtraEditors.Repository;

    public class BaseEditViewInfo {
        #region fields
        /// <summary>The text shown for the value.</summary>
        protected string fDisplayText = string.Empty;
        private object _editValue;
        private readonly TextOptions _defaultTextOptions = new TextOptions();
        #endregion

        #region constructors
        public BaseEditViewInfo(RepositoryItem item_) {
            Item = item_;
            PaintAppearance = new AppearanceObject();
        }
        #endregion

        #region properties
        public RepositoryItem Item { get; private set; }

        /// <summary>The editor painted, or null when a container paints a cell.</summary>
        public BaseEdit Owner { get { return Item != null ? Item.OwnerEdit : null; } }

        /// <summary>Setting the value works out the display text again.</summary>
        public object EditValue {
            get { return _editValue; }
            set { _editValue = value; OnEditValueChanged(); }
        }

        public string DisplayText { get { return fDisplayText; } }

        public Rectangle Bounds { get; set; }

        /// <summary>Where the text goes.</summary>
        public Rectangle ContentRect { get; set; }

        /// <summary>Colours and font the cell is painted with.</summary>
        public AppearanceObject PaintAppearance { get; set; }

        public TextOptions DefaultTextOptions { get { return _defaultTextOptions; } }

        public virtual bool IsSupportIncrementalSearch { get { return false; } }
        #endregion

        #region methods
        public void SetDisplayText(string text_) {
            fDisplayText = text_ ?? string.Empty;
        }

        protected virtual void OnEditValueChanged() {
            fDisplayText = Item != null ? Item.GetDisplayText(Item.DisplayFormat, _editValue) : string.Empty;
        }

        /// <summary>Lays out the rectangles within the bounds.</summary>
        public virtual void CalcViewInfo(Graphics graphics_) {
            Rectangle content = Bounds;
            content.Inflate(-2, 0);
            ContentRect = content;
        }

        /// <summary>Called by the painter before painting.</summary>
        protected virtual void OnBeginPaint() {
        }

        internal void BeginPaint() {
            OnBeginPaint();
        }

        /// <summary>The name of a data binding shown instead of the value; there are none here.</summary>
        public virtual string GetDataBindingText() {
            return string.Empty;
        }
        #endregion
    }

    /// <summary>View info of a PopupContainerEdit cell.</summary>
    public class PopupContainerEditViewInfo : BaseEditViewInfo {
        public PopupContainerEditViewInfo(RepositoryItem item_)
            : base(item_) {
        }
    }

    /// <summary>View info of a CheckEdit cell: the box at the left, the caption beside it.</summary>
    public class CheckEditViewInfo : BaseEditViewInfo {
        #region fields
        private const int CheckSize = 13;
        private readonly CheckObjectInfoArgs _checkInfo = new CheckObjectInfoArgs();
        #endregion

        #region constructors
        public CheckEditViewInfo(RepositoryItem item_)
            : base(item_) {
        }
        #endregion

        #region properties
        /// <summary>Whether cells show the names of their data bindings instead of values.</summary>
        public static bool ShowFieldBindings { get; set; }

        public new RepositoryItemCheckEdit Item { get { return (RepositoryItemCheckEdit)base.Item; } }

        public CheckObjectInfoArgs CheckInfo { get { return _checkInfo; } }

        public CheckState CheckState { get; private set; }
        #endregion

        #region methods
        protected override void OnEditValueChanged() {
            RepositoryItemCheckEdit item = Item;
            CheckState = item != null ? item.GetCheckState(Owner ?? (object)item, EditValue) : CheckState.Unchecked;
            _checkInfo.CheckState = CheckState;
            fDisplayText = item != null ? item.Caption : string.Empty;
        }

        public override void CalcViewInfo(Graphics graphics_) {
            Rectangle bounds = Bounds;
            var check = new Rectangle(bounds.X + 2, bounds.Y + (bounds.Height - CheckSize) / 2, CheckSize, CheckSize);
            _checkInfo.Bounds = check;
            ContentRect = new Rectangle(check.Right + 4, bounds.Y, System.Math.Max(0, bounds.Right - check.Right - 4), bounds.Height);
        }
        #endregion
    }
}
