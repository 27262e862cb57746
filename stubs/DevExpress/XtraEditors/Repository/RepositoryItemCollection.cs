// Stand-in for DevExpress (not the real library): DevExpress.XtraEditors.Repository.RepositoryItemCollection,
// the repository items a container keeps, found by Name.
namespace DevExpress.XtraEditors.Repository {
    using System;
    using System.Collections.ObjectModel;
    using DevExpress.XtraEditors.Registrator;

    public class RepositoryItemCollection : Collection<RepositoryItem> {
        #region properties
        /// <summary>The item with this Name, or null.</summary>
        public RepositoryItem this[string name_] {
            get {
                foreach (RepositoryItem item in this) {
                    if (item.Name == name_) return item;
                }
                return null;
            }
        }
        #endregion

        #region methods
        /// <summary>Creates and adds the repository item of the editor registered under this name.</summary>
        public RepositoryItem Add(string editorName_) {
            EditorClassInfo info = EditorRegistrationInfo.Default.Editors[editorName_];
            if (info == null) {
                throw new ArgumentException("No editor is registered under the name '" + editorName_ + "'.", "editorName_");
            }
            RepositoryItem item = info.CreateRepositoryItem();
            Add(item);
            return item;
        }
        #endregion
    }
}
