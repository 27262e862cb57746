// Stand-in for DevExpress (not the real library): DevExpress.XtraEditors.Registrator, the table that
// names each editor with its control, repository item, view info and painter. Custom editors add
// themselves here (EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(...))), and
// RepositoryItemCollection.Add(name) / RepositoryItem.CreateEditor() create from it.
namespace DevExpress.XtraEditors.Registrator {
    using System;
    using System.Collections.ObjectModel;
    using DevExpress.XtraEditors.Drawing;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraEditors.ViewInfo;

    /// <summary>One registered editor.</summary>
    public class EditorClassInfo {
        #region constructors
        public EditorClassInfo(string name_, Type editorType_, Type propertiesType_, Type viewInfoType_, BaseEditPainter painter_, bool designTimeVisible_) {
            Name = name_;
            EditorType = editorType_;
            PropertiesType = propertiesType_;
            ViewInfoType = viewInfoType_ ?? typeof(BaseEditViewInfo);
            Painter = painter_ ?? new BaseEditPainter();
            DesignTimeVisible = designTimeVisible_;
        }
        #endregion

        #region properties
        public string Name { get; private set; }
        public Type EditorType { get; private set; }
        public Type PropertiesType { get; private set; }
        public Type ViewInfoType { get; private set; }
        public BaseEditPainter Painter { get; private set; }
        public bool DesignTimeVisible { get; private set; }
        #endregion

        #region methods
        public virtual RepositoryItem CreateRepositoryItem() {
            return (RepositoryItem)Activator.CreateInstance(PropertiesType, true);
        }

        public virtual BaseEdit CreateEditor() {
            return (BaseEdit)Activator.CreateInstance(EditorType, true);
        }

        public virtual BaseEditViewInfo CreateViewInfo(RepositoryItem item_) {
            return (BaseEditViewInfo)Activator.CreateInstance(ViewInfoType, item_);
        }
        #endregion
    }

    /// <summary>The registered editors by name; adding a name again replaces the entry.</summary>
    public class EditorClassInfoCollection : KeyedCollection<string, EditorClassInfo> {
        #region properties
        public new EditorClassInfo this[string name_] {
            get {
                if (name_ == null || !Contains(name_)) return null;
                return base[name_];
            }
        }
        #endregion

        #region methods
        protected override string GetKeyForItem(EditorClassInfo item_) {
            return item_.Name;
        }

        protected override void InsertItem(int index_, EditorClassInfo item_) {
            if (Contains(item_.Name)) {
                Remove(item_.Name);
                index_ = Count;
            }
            base.InsertItem(index_, item_);
        }
        #endregion
    }

    public class EditorRegistrationInfo {
        #region fields
        private static readonly EditorRegistrationInfo _default = new EditorRegistrationInfo();
        private readonly EditorClassInfoCollection _editors = new EditorClassInfoCollection();
        #endregion

        #region constructors
        /// <summary>
        /// This stub registers only these eight editors, while the DevExpress table also holds the
        /// library's other editors, such as DateEdit, MemoEdit and LookUpEdit, so a lookup of those
        /// names gives null here unless a program adds them.
        /// </summary>
        private EditorRegistrationInfo() {
            _editors.Add(new EditorClassInfo("TextEdit", typeof(TextEdit), typeof(RepositoryItemTextEdit), typeof(BaseEditViewInfo), new BaseEditPainter(), true));
            _editors.Add(new EditorClassInfo("ButtonEdit", typeof(ButtonEdit), typeof(RepositoryItemButtonEdit), typeof(BaseEditViewInfo), new BaseEditPainter(), true));
            _editors.Add(new EditorClassInfo("ComboBoxEdit", typeof(ComboBoxEdit), typeof(RepositoryItemComboBox), typeof(BaseEditViewInfo), new BaseEditPainter(), true));
            _editors.Add(new EditorClassInfo("PopupContainerEdit", typeof(PopupContainerEdit), typeof(RepositoryItemPopupContainerEdit), typeof(PopupContainerEditViewInfo), new BaseEditPainter(), true));
            _editors.Add(new EditorClassInfo("SpinEdit", typeof(SpinEdit), typeof(RepositoryItemSpinEdit), typeof(BaseEditViewInfo), new BaseEditPainter(), true));
            _editors.Add(new EditorClassInfo("CheckEdit", typeof(CheckEdit), typeof(RepositoryItemCheckEdit), typeof(CheckEditViewInfo), new CheckEditPainter(), true));
            _editors.Add(new EditorClassInfo("TrackBarControl", typeof(TrackBarControl), typeof(RepositoryItemTrackBar), typeof(BaseEditViewInfo), new BaseEditPainter(), true));
            _editors.Add(new EditorClassInfo(UITypeEditorEdit.EditorName, typeof(UITypeEditorEdit), typeof(RepositoryItemUITypeEditor), typeof(BaseEditViewInfo), new BaseEditPainter(), false));
        }
        #endregion

        #region properties
        public static EditorRegistrationInfo Default { get { return _default; } }

        public EditorClassInfoCollection Editors { get { return _editors; } }
        #endregion
    }
}
