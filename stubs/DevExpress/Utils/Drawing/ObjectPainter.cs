// Stand-in for DevExpress (not the real library): DevExpress.Utils.Drawing.ObjectPainter. There is
// no glass here, so text "on glass" is drawn as plain text.
namespace DevExpress.Utils.Drawing {
    using System.Drawing;

    public class ObjectPainter {
        #region methods
        public static void DrawTextOnGlass(Graphics graphics_, AppearanceObject appearance_, string text_, Rectangle bounds_) {
            DrawTextOnGlass(graphics_, appearance_, text_, bounds_, appearance_.GetStringFormat());
        }

        public static void DrawTextOnGlass(Graphics graphics_, AppearanceObject appearance_, string text_, Rectangle bounds_, StringFormat format_) {
            if (string.IsNullOrEmpty(text_)) {
                return;
            }
            using (var cache = new GraphicsCache(graphics_)) {
                appearance_.DrawString(cache, text_, bounds_, appearance_.GetForeBrush(cache), format_);
            }
        }
        #endregion
    }
}
