// Stand-in for DevExpress (not the real library): DevExpress.XtraEditors.Controls.ComboBoxItemCollection,
// the items a combo box offers.
namespace DevExpress.XtraEditors.Controls {
    using System.Collections;
    using System.Collections.ObjectModel;

    public class ComboBoxItemCollection : Collection<object> {
        #region methods
        public void AddRange(ICollection items_) {
            if (items_ == null) return;
            foreach (object item in items_) {
                Add(item);
            }
        }
        #endregion
    }
}
