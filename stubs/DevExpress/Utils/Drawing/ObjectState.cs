// Stand-in for DevExpress (not the real library): DevExpress.Utils.Drawing.ObjectState and the
// info objects that carry it.
namespace DevExpress.Utils.Drawing {
    using System;
    using System.Drawing;

    [Flags]
    public enum ObjectState {
        Normal = 0,
        Hot = 1,
        Pressed = 2,
        Disabled = 4,
        Selected = 8
    }

    /// <summary>Bounds and state of one painted element.</summary>
    public class ObjectInfoArgs {
        #region properties
        public Rectangle Bounds { get; set; }
        public ObjectState State { get; set; }
        #endregion
    }

    /// <summary>Bounds and state of a check box glyph.</summary>
    public class CheckObjectInfoArgs : ObjectInfoArgs {
        #region properties
        public System.Windows.Forms.CheckState CheckState { get; set; }
        #endregion
    }
}
