/*
 * Supplies a bottom-docked footer panel with 5-pixel padding and a 46-pixel height cap, whose
 * derived variant paints a separator line across its top.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Taldetec.Api.Gui {
	public class Foot : Panel {
		public Foot() {
			InitInstance();
        }

		private void
		InitInstance() {
			Dock = DockStyle.Bottom;
			Padding = new Padding(5);
			MaximumSize = new Size(Screen.PrimaryScreen.WorkingArea.Width, 46);
		}
    }

	public class FootWithDelimiter : Foot {
		protected override void
		OnPaint(PaintEventArgs eArgs_) {
			base.OnPaint(eArgs_);

			Pen pen_;

			pen_ = new Pen(Color.DarkGray, 1);
			// Drawn at y = 1 across the panel's current full width.
			eArgs_.Graphics.DrawLine(pen_, new Point(0, 1), new Point(this.Width, 1));
			}
    }
}
