// Stand-in for DevExpress (not the real library): DevExpress.XtraEditors.PopupContainerEdit and
// PopupContainerControl, an editor whose popup window shows a control of the caller's.
namespace DevExpress.XtraEditors {
    using System.ComponentModel;
    using System.Windows.Forms;
    using DevExpress.XtraEditors.Repository;

    public class PopupContainerEdit : PopupBaseEdit {
        #region properties
        public new RepositoryItemPopupContainerEdit Properties { get { return (RepositoryItemPopupContainerEdit)base.Properties; } }

        public override string EditorTypeName { get { return "PopupContainerEdit"; } }
        #endregion

        #region methods
        protected override RepositoryItem CreateDefaultProperties() {
            return new RepositoryItemPopupContainerEdit();
        }

        protected override Control GetPopupContent() {
            PopupContainerControl popupControl = Properties.PopupControl;
            if (popupControl != null) {
                popupControl.OwnerEdit = this;
            }
            return popupControl;
        }

        /// <summary>
        /// The popup control works on the edit value itself, so taking its value marks the editor
        /// modified and announces the value as changed.
        /// </summary>
        protected override void AcceptPopupValue() {
            IsModified = true;
            OnEditValueChanged();
        }
        #endregion
    }

    /// <summary>The panel a PopupContainerEdit shows in its popup window.</summary>
    [ToolboxItem(false)]
    public class PopupContainerControl : Panel {
        #region properties
        /// <summary>The editor whose popup window shows this control (set when it opens).</summary>
        public PopupContainerEdit OwnerEdit { get; set; }
        #endregion
    }
}
