// Stand-in for DevExpress (not the real library): DevExpress.Utils.ToolTipControllerShowEventArgs.
namespace DevExpress.Utils {
    using System;

    /// <summary>What a tool tip is about to show.</summary>
    public class ToolTipControllerShowEventArgs : EventArgs {
        #region properties
        public string ToolTip { get; set; }
        #endregion
    }
}
