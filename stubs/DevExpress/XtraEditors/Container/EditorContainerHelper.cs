// Stand-in for DevExpress (not the real library): DevExpress.XtraEditors.Container.EditorContainerHelper.
// While hide exceptions are allowed, a container that cannot close its editor (the value is
// refused) throws instead of keeping the editor open.
namespace DevExpress.XtraEditors.Container {
    using System;

    public class EditorContainerHelper {
        #region fields
        private int _allowHideException;
        #endregion

        #region properties
        public bool AllowHideException { get { return _allowHideException > 0; } }
        #endregion

        #region methods
        public void BeginAllowHideException() {
            _allowHideException++;
        }

        public void EndAllowHideException() {
            if (_allowHideException > 0) _allowHideException--;
        }
        #endregion
    }

    /// <summary>The editor of a container could not be closed because its value was refused.</summary>
    public class HideException : Exception {
        public HideException(string message_)
            : base(message_) {
        }
    }
}
