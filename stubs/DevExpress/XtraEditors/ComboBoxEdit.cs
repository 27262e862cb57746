// Stand-in for DevExpress (not the real library): DevExpress.XtraEditors.ComboBoxEdit, a popup
// editor that picks one of Properties.Items from a list.
namespace DevExpress.XtraEditors {
    using System;
    using System.Windows.Forms;
    using DevExpress.XtraEditors.Repository;

    public class ComboBoxEdit : PopupBaseEdit {
        #region fields
        private ListBox _listBox;
        #endregion

        #region properties
        public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)base.Properties; } }

        public override string EditorTypeName { get { return "ComboBoxEdit"; } }

        /// <summary>Index of the item the edit value is (or shows as); -1 for none.</summary>
        public int SelectedIndex {
            get { return FindItemIndex(EditValue); }
            set {
                if (value >= 0 && value < Properties.Items.Count) {
                    EditValue = Properties.Items[value];
                } else {
                    EditValue = null;
                }
            }
        }
        #endregion

        #region methods
        protected override RepositoryItem CreateDefaultProperties() {
            return new RepositoryItemComboBox();
        }

        /// <summary>The item equal to the value, else the item shown with the same text.</summary>
        private int FindItemIndex(object value_) {
            if (value_ == null) {
                return -1;
            }
            int index = Properties.Items.IndexOf(value_);
            if (index >= 0) {
                return index;
            }
            string text = Properties.GetDisplayText(value_);
            for (int ii = 0; ii < Properties.Items.Count; ii++) {
                if (Properties.GetDisplayText(Properties.Items[ii]) == text) {
                    return ii;
                }
            }
            return -1;
        }

        protected override Control GetPopupContent() {
            if (_listBox != null) {
                _listBox.Dispose();
            }
            _listBox = new ListBox { IntegralHeight = false, BorderStyle = BorderStyle.FixedSingle };
            _listBox.Format += (sender_, evArgs_) => evArgs_.Value = Properties.GetDisplayText(evArgs_.ListItem);
            foreach (object item in Properties.Items) {
                _listBox.Items.Add(item);
            }
            _listBox.SelectedIndex = SelectedIndex;
            _listBox.MouseClick += (sender_, evArgs_) => {
                if (_listBox.IndexFromPoint(evArgs_.Location) >= 0) ClosePopup();
            };
            _listBox.KeyDown += (sender_, evArgs_) => {
                if (evArgs_.KeyCode == Keys.Enter) {
                    evArgs_.Handled = true;
                    ClosePopup();
                }
            };
            // The stub list shows one row per item, at least 1 and at most 10 rows, so 25 items
            // give 10 rows. The real combo box sizes its list by Properties.DropDownRows, which
            // defaults to 7.
            int rows = Math.Max(1, Math.Min(Properties.Items.Count, 10));
            _listBox.Size = new System.Drawing.Size(Width, rows * _listBox.ItemHeight + 4);
            return _listBox;
        }

        protected override void AcceptPopupValue() {
            if (_listBox != null && _listBox.SelectedIndex >= 0) {
                object item = _listBox.SelectedItem;
                if (!Equals(item, EditValue)) {
                    SetEditValueFromUser(item);
                    UpdateDisplay();
                }
            }
        }

        /// <summary>Up and Down pick the previous and the next item.</summary>
        protected override void DoSpinStep(bool isUp_) {
            int count = Properties.Items.Count;
            if (count == 0) {
                return;
            }
            int index = SelectedIndex;
            index = isUp_ ? Math.Max(0, index - 1) : Math.Min(count - 1, index + 1);
            object item = Properties.Items[index];
            if (!Equals(item, EditValue)) {
                SetEditValueFromUser(item);
                UpdateDisplay();
            }
        }

        protected override void Dispose(bool disposing_) {
            base.Dispose(disposing_);
            if (disposing_ && _listBox != null) {
                _listBox.Dispose();
                _listBox = null;
            }
        }
        #endregion
    }
}
