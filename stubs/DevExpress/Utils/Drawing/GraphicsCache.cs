// Stand-in for DevExpress (not the real library): DevExpress.Utils.Drawing.GraphicsCache, a
// Graphics with cached brushes.
namespace DevExpress.Utils.Drawing {
    using System;
    using System.Collections.Generic;
    using System.Drawing;

    public class GraphicsCache : IDisposable {
        #region fields
        private readonly Dictionary<Color, SolidBrush> _brushes = new Dictionary<Color, SolidBrush>();
        #endregion

        #region constructors
        public GraphicsCache(Graphics graphics_) {
            Graphics = graphics_;
        }
        #endregion

        #region properties
        public Graphics Graphics { get; private set; }
        #endregion

        #region methods
        public Brush GetSolidBrush(Color color_) {
            SolidBrush brush;
            if (!_brushes.TryGetValue(color_, out brush)) {
                brush = new SolidBrush(color_);
                _brushes.Add(color_, brush);
            }
            return brush;
        }

        public void Dispose() {
            foreach (SolidBrush brush in _brushes.Values) {
                brush.Dispose();
            }
            _brushes.Clear();
        }
        #endregion
    }
}
