using System.Drawing;
using System.Windows.Forms;

namespace Taldetec.Presentation.Common.Controls
{
    /// <summary>
    /// One-pixel dark gray line along the top edge of a device mask's footer.
    /// </summary>
    internal class FooterDelimiter : Panel
    {
        internal FooterDelimiter()
        {
            BackColor = Color.DarkGray;
            Dock = DockStyle.Top;
            Height = 1;
            MaximumSize = new Size(Screen.PrimaryScreen.WorkingArea.Width, 1);
        }
    }
}
