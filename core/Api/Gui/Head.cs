/*
 * Supplies a top-docked header panel, capped at 51 pixels high, that adds a one-pixel bordered
 * panel docked to its bottom as a separator.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Taldetec.Api.Gui {
	public class Head : Panel {
		#region Initialization
		public Head() {
			 InitInstance();
			}

		private void
		InitInstance() {
			Dock        = DockStyle.Top;
			MaximumSize = new Size(Screen.PrimaryScreen.WorkingArea.Width, 51);

			var head_Delimiter_     = new HeadDelimiter();
			 Controls.Add(head_Delimiter_);
	    }
        #endregion
    }

	internal class HeadDelimiter : Panel {
		public HeadDelimiter() {
			InitInstance();
			}

		private void
		InitInstance() {
			BorderStyle 	= BorderStyle.FixedSingle;
			Dock	 		= DockStyle.Bottom;
			// The 1-pixel height cap reduces the bordered strip to a thin line.
			MaximumSize 	= new Size(Screen.PrimaryScreen.WorkingArea.Width, 1);
			}
    }
}
