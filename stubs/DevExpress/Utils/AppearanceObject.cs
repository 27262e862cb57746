// Stand-in for DevExpress (not the real library): DevExpress.Utils.AppearanceObject, a plain set
// of colours and font with a few helpers to paint with them.
namespace DevExpress.Utils {
    using System;
    using System.Drawing;
    using DevExpress.Utils.Drawing;

    /// <summary>Which attributes of an appearance are set.</summary>
    public class AppearanceOptions {
        #region properties
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
        #endregion
    }

    /// <summary>Colours and font of an element; setting a value also marks it as used.</summary>
    public class AppearanceObject {
        #region fields
        private Color _backColor = Color.Empty;
        private Color _backColor2 = Color.Empty;
        private Color _foreColor = Color.Empty;
        private Font _font;
        private readonly AppearanceOptions _options = new AppearanceOptions();
        private readonly TextOptions _textOptions = new TextOptions();
        #endregion

        #region events
        /// <summary>Raised when a colour or the font is set.</summary>
        public event EventHandler Changed;
        #endregion

        #region properties
        public Color BackColor {
            get { return _backColor; }
            set { _backColor = value; _options.UseBackColor = !value.IsEmpty; OnChanged(); }
        }

        /// <summary>End colour of a gradient fill; empty fills plainly with BackColor.</summary>
        public Color BackColor2 {
            get { return _backColor2; }
            set { _backColor2 = value; OnChanged(); }
        }

        public Color ForeColor {
            get { return _foreColor; }
            set { _foreColor = value; _options.UseForeColor = !value.IsEmpty; OnChanged(); }
        }

        public Font Font {
            get { return _font; }
            set { _font = value; _options.UseFont = value != null; OnChanged(); }
        }

        public AppearanceOptions Options { get { return _options; } }
        #endregion

        #region methods
        private void OnChanged() {
            EventHandler handler = Changed;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        public TextOptions GetTextOptions() {
            return _textOptions;
        }

        public StringFormat GetStringFormat() {
            return _textOptions.GetStringFormat(null);
        }

        public Brush GetForeBrush(GraphicsCache cache_) {
            return cache_.GetSolidBrush(_foreColor.IsEmpty ? SystemColors.ControlText : _foreColor);
        }

        public Font GetFont() {
            return _font ?? SystemFonts.DefaultFont;
        }

        /// <summary>Fills the rectangle with BackColor, or a horizontal gradient to BackColor2.</summary>
        public void FillRectangle(GraphicsCache cache_, Rectangle bounds_) {
            if (bounds_.Width <= 0 || bounds_.Height <= 0 || _backColor.IsEmpty) {
                return;
            }
            if (_backColor2.IsEmpty || _backColor2 == _backColor) {
                cache_.Graphics.FillRectangle(cache_.GetSolidBrush(_backColor), bounds_);
            } else {
                using (var brush = new System.Drawing.Drawing2D.LinearGradientBrush(bounds_, _backColor, _backColor2, 0f)) {
                    cache_.Graphics.FillRectangle(brush, bounds_);
                }
            }
        }

        public void DrawString(GraphicsCache cache_, string text_, Rectangle bounds_) {
            DrawString(cache_, text_, bounds_, GetForeBrush(cache_), GetStringFormat());
        }

        public void DrawString(GraphicsCache cache_, string text_, Rectangle bounds_, Brush foreBrush_, StringFormat format_) {
            if (string.IsNullOrEmpty(text_)) {
                return;
            }
            cache_.Graphics.DrawString(text_, GetFont(), foreBrush_, bounds_, format_);
        }

        /// <summary>
        /// A new appearance taking each attribute from the first of the given appearances that
        /// sets it.
        /// </summary>
        public static AppearanceObject Combine(params AppearanceObject[] appearances_) {
            var result = new AppearanceObject();
            foreach (AppearanceObject app in appearances_) {
                if (app == null) continue;
                if (result._backColor.IsEmpty && !app._backColor.IsEmpty) {
                    result._backColor = app._backColor;
                    result._backColor2 = app._backColor2;
                }
                if (result._foreColor.IsEmpty && !app._foreColor.IsEmpty) result._foreColor = app._foreColor;
                if (result._font == null && app._font != null) result._font = app._font;
            }
            return result;
        }
        #endregion
    }

    /// <summary>How text is laid out in its rectangle.</summary>
    public class TextOptions {
        #region methods
        /// <summary>
        /// A format for one line, vertically centred, cut with an ellipsis; the given defaults
        /// carry no settings of their own here.
        /// </summary>
        public StringFormat GetStringFormat(TextOptions defaultOptions_) {
            var format = new StringFormat(StringFormatFlags.NoWrap);
            format.LineAlignment = StringAlignment.Center;
            format.Trimming = StringTrimming.EllipsisCharacter;
            return format;
        }
        #endregion
    }
}
