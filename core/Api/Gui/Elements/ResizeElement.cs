/*
 * Draws a small clickable arrow tab beside a ResizePanel, on its left or right side, by clipping a
 * large panel to a four-point polygon. Repaint works out a dock point from the panel's location,
 * size and margin. SetDimentions then turns the matching pattern into a region anchored at that
 * point. The constructor hooks Repaint to the panel's LocationChanged event so the arrow follows
 * the panel, and a click hands this arrow's direction to the panel's SetNextSetting.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Taldetec.Api.Gui.Elements
{
    internal class ResizeElement : Panel
    {
        /// <summary>
        /// The panel this arrow sits beside: its location, size, margin and back color shape the
        /// arrow, and it receives the clicks.
        /// </summary>
        private ResizePanel _dependencePanel = null;

        public ArrowDirection Direction { get; private set; }

        public ResizeElement(ResizePanel dependencePanel_, ArrowDirection direction_) : base()
        {
            // The element starts hidden, and SetDimentions restores whatever visibility was
            // current, so nothing here makes it visible.
            this.Visible = false;

            _dependencePanel = dependencePanel_;
            Direction       = direction_;

            // Only a move of the panel re-runs Repaint here; a size change alone does not.
            _dependencePanel.LocationChanged += OnDepencecePanel_LocationChanged;
            this.Click += OnResizeElement_Click;

            Repaint();
        }
        
        public void Repaint()
        {
            Point localOffFirstCol = _dependencePanel.Location;

           
            if(Direction == ArrowDirection.Left)
            {
                localOffFirstCol.X -= _dependencePanel.Margin.All - 1;
                // Example: a panel at (200,50) with height 100 and Margin.All 3 gives X = 198.
                // GetMaxY yields 50 for the left pattern, so Y = 50+50-25 = 75, which centres the
                // 50-high arrow.
                localOffFirstCol.Y += (_dependencePanel.Height / 2) - GetMaxY(GetPatternLeft()) / 2;
            }
            else if (Direction == ArrowDirection.Right)
            {
                // Example: a panel at (200,50) with width 300, Margin.All 3 and GetMaxX 15 gives X
                // = 517. GetPatternRight then shifts by X-15, so the arrow's flat edge sits at 502
                // and its tip at 517.
                localOffFirstCol.X = localOffFirstCol.X + _dependencePanel.Width + _dependencePanel.Margin.All + GetMaxX(GetPatternRight()) - 1;
                localOffFirstCol.Y += (_dependencePanel.Height / 2) - GetMaxY(GetPatternLeft()) / 2;
            }

            // For a direction other than Left or Right, neither branch runs and the panel's
            // location is passed on unchanged.
            SetDimentions(Direction, localOffFirstCol);
        }

        private void SetDimentions(ArrowDirection arrowDirection_, Point dockPoint_)
        {
            this.BackColor = _dependencePanel.BackColor;
            PointF[] points = new PointF[0];
            if (arrowDirection_ == ArrowDirection.Left)
            {
                points = GetPatternLeft(dockPoint_);
            }
            else if(arrowDirection_ == ArrowDirection.Right)
            {
                points = GetPatternRight(dockPoint_);
            }
            else
            {
               
            }
            
            GraphicsPath path = new GraphicsPath();
            path.AddPolygon(points);

            // The element is hidden while its size and region change, then set back to its
            // previous visibility.
            bool visible = this.Visible;
            this.Visible = false;

            // The polygon points are offset by the dock point, so the element is made 2000 square
            // for the shape to fall inside its bounds.
            this.Width = 2000;
            this.Height = 2000;
            // The region is that square intersected with the polygon, so only the arrow shape is
            // drawn and takes clicks.
            Region reg = new Region(new Rectangle(0, 0, 2000, 2000));
            reg.Intersect(path);
            this.Region = reg;
            
            this.Visible = visible;
        }

        private PointF[] GetPatternLeft(Point startPoint_)
        {
            PointF[] points = GetPatternLeft();

            int maxX = GetMaxX(points);
            for (int i = 0; i < points.Length; i++)
            {
                // Each point shifts so the pattern's largest X lands on the start point. From
                // (100,20), (15,0) maps to (100,20) and (0,40) maps to (85,60), so the arrow
                // points left, away from the panel.
                points[i].X += startPoint_.X - maxX;
                points[i].Y += startPoint_.Y;
            }

            return points;
        }

        private PointF[] GetPatternRight(Point startPoint_)
        {
            PointF[] points = GetPatternRight();

            int maxX = GetMaxX(points);
            for (int i = 0; i < points.Length; i++)
            {
                // This is the same shift as the left pattern. With a max X of 15, the tip at x=15
                // lands on the start point and the flat edge lands 15 pixels before it.
                points[i].X += startPoint_.X - maxX;
                points[i].Y += startPoint_.Y;
            }

            return points;
        }

        private int GetMaxY(PointF[] points_)
        {
            int result = 0;
            foreach (PointF point in points_)
            {
                if (point.X > result)
                {
                    result = (int)point.Y;
                }
            }

            return result;
        }

        private int GetMaxX(PointF[] points_)
        {
            // The search starts at 0, so points that all have X of 0 or less yield 0; the patterns
            // have no negative X.
            int result = 0;
            foreach (PointF point in points_)
            {
                if (point.X > result)
                {
                    result = (int)point.X;
                }
            }
            return result;
        }

        #region Patterns
        private PointF[] GetPatternLeft()
        {
            PointF[] points = new PointF[4];
            points[0] = new PointF(15, 0);
            points[1] = new PointF(15, 50);
            points[2] = new PointF(0, 40);
            points[3] = new PointF(0, 10);

            return points;
        }

        private PointF[] GetPatternRight()
        {
            PointF[] points = new PointF[4];
            points[0] = new PointF(0, 0);
            points[1] = new PointF(15, 10);
            points[2] = new PointF(15, 40);
            points[3] = new PointF(0, 50);

            return points;
        }
        #endregion

        private void OnResizeElement_Click(object sender_, EventArgs eventArgs_)
        {
            _dependencePanel.SetNextSetting(Direction);
        }

        private void OnDepencecePanel_LocationChanged(object sender_, EventArgs eventArgs_)
        {
            Repaint();
        }
    }
}
