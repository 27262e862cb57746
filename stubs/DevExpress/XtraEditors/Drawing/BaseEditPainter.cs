// Stand-in for DevExpress (not the real library): DevExpress.XtraEditors.Drawing, the painters that
// draw a cell from its view info.
namespace DevExpress.XtraEditors.Drawing {
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.Utils.Drawing;
    using DevExpress.XtraEditors.ViewInfo;

    /// <summary>What a painter paints with.</summary>
    public class ControlGraphicsInfoArgs {
        #region constructors
        public ControlGraphicsInfoArgs(BaseEditViewInfo viewInfo_, GraphicsCache cache_, Rectangle bounds_) {
            ViewInfo = viewInfo_;
            Cache = cache_;
            Bounds = bounds_;
        }
        #endregion

        #region properties
        public BaseEditViewInfo ViewInfo { get; private set; }
        public GraphicsCache Cache { get; private set; }
        public Graphics Graphics { get { return Cache.Graphics; } }
        public Rectangle Bounds { get; private set; }
        /// <summary>There is no glass here.</summary>
        public bool IsDrawOnGlass { get { return false; } }
        #endregion
    }

    /// <summary>Paints the display text in the content rectangle.</summary>
    public class BaseEditPainter {
        #region methods
        /// <summary>
        /// Only the content text is painted here, with no background or border; the DevExpress
        /// painter also draws the editor's background and border.
        /// </summary>
        public virtual void Draw(ControlGraphicsInfoArgs info_) {
            info_.ViewInfo.BeginPaint();
            DrawContent(info_);
        }

        protected virtual void DrawContent(ControlGraphicsInfoArgs info_) {
            BaseEditViewInfo viewInfo = info_.ViewInfo;
            viewInfo.PaintAppearance.DrawString(info_.Cache, viewInfo.DisplayText, viewInfo.ContentRect);
        }
        #endregion
    }

    /// <summary>Paints the check box of a CheckEdit cell (the caption is left to derived painters).</summary>
    public class CheckEditPainter : BaseEditPainter {
        #region methods
        protected override void DrawContent(ControlGraphicsInfoArgs info_) {
            DrawCheck(info_);
        }

        protected virtual void DrawCheck(ControlGraphicsInfoArgs info_) {
            var viewInfo = info_.ViewInfo as CheckEditViewInfo;
            if (viewInfo == null) {
                return;
            }
            CheckObjectInfoArgs check = viewInfo.CheckInfo;
            ButtonState state = ButtonState.Normal;
            if (check.CheckState == CheckState.Checked) state |= ButtonState.Checked;
            if ((check.State & ObjectState.Disabled) != 0) state |= ButtonState.Inactive;
            if ((check.State & ObjectState.Pressed) != 0) state |= ButtonState.Pushed;
            if (check.CheckState == CheckState.Indeterminate) {
                ControlPaint.DrawMixedCheckBox(info_.Graphics, check.Bounds, state | ButtonState.Checked);
            } else {
                ControlPaint.DrawCheckBox(info_.Graphics, check.Bounds, state);
            }
        }
        #endregion
    }
}
