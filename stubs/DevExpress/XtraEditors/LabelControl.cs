// Stand-in for DevExpress (not the real library): DevExpress.XtraEditors.LabelControl, a label with
// an Appearance, a border style and an auto-size mode.
namespace DevExpress.XtraEditors {
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.XtraEditors.Controls;

    public enum LabelAutoSizeMode {
        Default,
        None,
        Horizontal,
        Vertical
    }

    public class LabelControl : Label {
        #region fields
        private readonly AppearanceObject _appearance = new AppearanceObject();
        private LabelAutoSizeMode _autoSizeMode = LabelAutoSizeMode.Default;
        private BorderStyles _borderStyle = BorderStyles.Default;
        #endregion

        #region constructors
        public LabelControl() {
            _appearance.Changed += (sender_, evArgs_) => ApplyAppearance();
            ApplyAutoSize();
        }
        #endregion

        #region properties
        public AppearanceObject Appearance { get { return _appearance; } }

        /// <summary>Default and Horizontal fit the text on one line; Vertical wraps it to the width and fits the height.</summary>
        public LabelAutoSizeMode AutoSizeMode {
            get { return _autoSizeMode; }
            set { _autoSizeMode = value; ApplyAutoSize(); }
        }

        public new BorderStyles BorderStyle {
            get { return _borderStyle; }
            set {
                _borderStyle = value;
                switch (value) {
                    case BorderStyles.NoBorder:
                    case BorderStyles.Default:
                        base.BorderStyle = System.Windows.Forms.BorderStyle.None;
                        break;
                    case BorderStyles.Style3D:
                        base.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                        break;
                    default:
                        base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                        break;
                }
            }
        }
        #endregion

        #region methods
        private void ApplyAppearance() {
            // In this stub an empty font or color in Appearance leaves the label's current value
            // in place, so resetting it does not bring back the default look the way it does in
            // DevExpress.
            if (_appearance.Font != null) Font = _appearance.Font;
            if (!_appearance.ForeColor.IsEmpty) ForeColor = _appearance.ForeColor;
            if (!_appearance.BackColor.IsEmpty) BackColor = _appearance.BackColor;
            ApplyAutoSize();
        }

        private void ApplyAutoSize() {
            AutoSize = _autoSizeMode == LabelAutoSizeMode.Default || _autoSizeMode == LabelAutoSizeMode.Horizontal;
            if (_autoSizeMode == LabelAutoSizeMode.Vertical && Width > 0) {
                Size text = TextRenderer.MeasureText(Text ?? string.Empty, Font, new Size(Width, int.MaxValue), TextFormatFlags.WordBreak);
                int height = text.Height + Padding.Vertical + (Height - ClientSize.Height);
                if (Height != height) {
                    Height = height;
                }
            }
        }

        protected override void OnTextChanged(EventArgs evArgs_) {
            base.OnTextChanged(evArgs_);
            ApplyAutoSize();
        }

        protected override void OnFontChanged(EventArgs evArgs_) {
            base.OnFontChanged(evArgs_);
            ApplyAutoSize();
        }

        protected override void OnSizeChanged(EventArgs evArgs_) {
            base.OnSizeChanged(evArgs_);
            if (_autoSizeMode == LabelAutoSizeMode.Vertical) {
                ApplyAutoSize();
            }
        }
        #endregion
    }
}
