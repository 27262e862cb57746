// Stand-in for DevExpress (not the real library): DevExpress.Utils.Paint.XPaint, drawing helpers.
namespace DevExpress.Utils.Paint {
    using System.Drawing;
    using System.Windows.Forms;

    public class XPaint {
        #region fields
        private static readonly XPaint _graphics = new XPaint();
        #endregion

        #region properties
        /// <summary>The painter in use.</summary>
        public static XPaint Graphics { get { return _graphics; } }
        #endregion

        #region methods
        public virtual void DrawFocusRectangle(System.Drawing.Graphics graphics_, Rectangle bounds_, Color foreColor_, Color backColor_) {
            if (bounds_.Width <= 0 || bounds_.Height <= 0) {
                return;
            }
            ControlPaint.DrawFocusRectangle(graphics_, bounds_, foreColor_, backColor_);
        }
        #endregion
    }
}
