// Stand-in for DevExpress (not the real library): the editor a property grid uses for properties
// with a System.Drawing.Design.UITypeEditor. Its button runs the UITypeEditor, which drops its
// control down in the popup window (IWindowsFormsEditorService) or shows a dialog.
namespace DevExpress.XtraEditors {
    using System;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Threading;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;

    internal sealed class RepositoryItemUITypeEditor : RepositoryItemPopupBase {
        #region properties
        public override string EditorTypeName { get { return UITypeEditorEdit.EditorName; } }

        public UITypeEditor Editor { get; set; }
        #endregion

        #region methods
        public override void Assign(RepositoryItem item_) {
            base.Assign(item_);
            var source = item_ as RepositoryItemUITypeEditor;
            if (source != null) {
                Editor = source.Editor;
            }
        }
        #endregion
    }

    internal sealed class UITypeEditorEdit : PopupBaseEdit, IWindowsFormsEditorService, IServiceProvider {
        #region fields
        internal const string EditorName = "UITypeEditorEdit";
        private Control _dropDownControl;
        private bool _running;
        #endregion

        #region properties
        public new RepositoryItemUITypeEditor Properties { get { return (RepositoryItemUITypeEditor)base.Properties; } }

        public override string EditorTypeName { get { return EditorName; } }
        #endregion

        #region methods
        protected override RepositoryItem CreateDefaultProperties() {
            return new RepositoryItemUITypeEditor();
        }

        protected override Control GetPopupContent() {
            return _dropDownControl;
        }

        /// <summary>Runs the UITypeEditor; its drop-down control is shown by DropDownControl.</summary>
        public override void ShowPopup() {
            if (_dropDownControl != null) {
                base.ShowPopup();
                return;
            }
            UITypeEditor editor = Properties.Editor;
            if (editor == null || _running || Properties.ReadOnly) {
                return;
            }
            _running = true;
            try {
                object oldValue = EditValue;
                object newValue = editor.EditValue(Properties.RowContext, this, oldValue);
                if (!ReferenceEquals(newValue, oldValue)) {
                    SetEditValueFromUser(newValue);
                    UpdateDisplay();
                } else {
                    // editors that change the value object itself hand the same object back
                    IsModified = true;
                    OnEditValueChanged();
                }
            } finally {
                _running = false;
            }
        }

        object IServiceProvider.GetService(Type serviceType_) {
            if (serviceType_ == typeof(IWindowsFormsEditorService)) {
                return this;
            }
            var provider = Properties.RowContext as IServiceProvider;
            return provider != null ? provider.GetService(serviceType_) : null;
        }

        /// <summary>Shows the control in the popup window and waits until it closes.</summary>
        void IWindowsFormsEditorService.DropDownControl(Control control_) {
            _dropDownControl = control_;
            try {
                base.ShowPopup();
                while (IsPopupOpen && !IsDisposed) {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
            } finally {
                _dropDownControl = null;
            }
        }

        void IWindowsFormsEditorService.CloseDropDown() {
            ClosePopup();
        }

        DialogResult IWindowsFormsEditorService.ShowDialog(Form dialog_) {
            return dialog_.ShowDialog(FindForm());
        }
        #endregion
    }
}
