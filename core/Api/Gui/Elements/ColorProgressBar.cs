using System.Drawing;
using System.Windows.Forms;

namespace Taldetec.Api.Gui.Elements
{
    /// <summary>
    /// This is a progress bar wrapper for the system Forms.Core (or wherever it is) progressbar
    /// It displays text on it that shows the progress in percent. This cannot be done like this with the original
    /// progress bar control.
    /// </summary>
    public class ColorProgressBar : System.Windows.Forms.ProgressBar
    {
        SolidBrush _recBrush;
        SolidBrush _txtBrush;
        Color _foreColor;
        Color _txtColor;

        public ColorProgressBar(Color foreColor_, Color txtColor_)
            : base()
        {
            this.SetStyle(ControlStyles.UserPaint, true);
            _foreColor = foreColor_;
            _txtColor = txtColor_;
        }
        protected override void InitLayout()
        {
            base.InitLayout();
            this.ForeColor = _foreColor;
            _recBrush = new SolidBrush(this.ForeColor);
            _txtBrush = new SolidBrush(_txtColor);
        }

        protected override void OnPaint(System.Windows.Forms.PaintEventArgs evArgs_)
        {
            Rectangle rec = new Rectangle(0, 0, this.Width, this.Height);
            // Gives the filled fraction from 0 to 1, e.g. Value 25 in 0..100 gives 0.25; Maximum
            // equal to Minimum divides by zero and gives NaN or infinity.
            double scaleFactor = (((double)Value - (double)Minimum) / ((double)Maximum - (double)Minimum));
            if (ProgressBarRenderer.IsSupported) ProgressBarRenderer.DrawHorizontalBar(evArgs_.Graphics, rec);
            // Leaves a 2-pixel inset on each side for the frame, e.g. width 200 at 0.5 gives 96.
            rec.Width = (int)((rec.Width * scaleFactor) - 4);
            if (rec.Width <= 0) rec.Width = 1; // can't draw rec with 0 width
            rec.Height = rec.Height - 4;
            if (rec.Height <= 0) rec.Height = 1; // can't draw rec with 0 height
            Graphics g = evArgs_.Graphics;
            g.FillRectangle(_recBrush, 2, 2, rec.Width, rec.Height);
            // Prints Value followed by "%", which is only a percentage when the range is 0..100;
            // the text is placed roughly in the centre.
            g.DrawString(Value + "%", this.Font, _txtBrush, new Point((this.Width / 2) - 10, (this.Height / 3)));
        }

    }

}
