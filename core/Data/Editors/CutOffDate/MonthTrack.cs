using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Taldetec.Data.Editors.CutOffDate
{
    /// <summary>
    /// Slider over the twelve months of the due date editor (one step per month, 0 = first
    /// month), with the value tooltip its owner fills.
    /// </summary>
    internal sealed class MonthTrack : UserControl
    {
        #region fields

        private const int MonthCount = 12;

        #endregion

        #region properties

        public TrackBarControl TrackBarCtrl { get; private set; }

        #endregion

        #region methods

        public MonthTrack()
        {
            SuspendLayout();

            TrackBarCtrl = new TrackBarControl();
            TrackBarCtrl.Dock = DockStyle.Fill;
            TrackBarCtrl.Properties.Minimum = 0;
            TrackBarCtrl.Properties.Maximum = MonthCount - 1;
            TrackBarCtrl.Properties.SmallChange = 1;
            TrackBarCtrl.Properties.LargeChange = 3;
            TrackBarCtrl.Properties.ShowValueToolTip = true;
            TrackBarCtrl.Value = 0;
            TrackBarCtrl.GotFocus += (sender_, evArgs_) => InvalidateOwner();
            TrackBarCtrl.LostFocus += (sender_, evArgs_) => InvalidateOwner();

            Controls.Add(TrackBarCtrl);

            ResumeLayout(false);
        }

        /// <summary>
        /// Draws the focus frame around the slider on the owner's surface while the slider has
        /// the focus; the owner calls this from its OnPaint.
        /// </summary>
        public void DrawFocus(PaintEventArgs evArgs_)
        {
            if (evArgs_ == null || !TrackBarCtrl.Focused)
                return;

            Rectangle focusRect = Rectangle.Inflate(Bounds, 2, 2);
            ControlPaint.DrawFocusRectangle(evArgs_.Graphics, focusRect);
        }

        private void InvalidateOwner()
        {
            if (Parent != null)
                Parent.Invalidate();
        }

        #endregion
    }
}
