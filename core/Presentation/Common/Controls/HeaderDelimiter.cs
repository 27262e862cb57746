using System.Drawing;
using System.Windows.Forms;

namespace Taldetec.Presentation.Common.Controls
{
    /// <summary>
    /// One-pixel line along the bottom edge of a device mask's header.
    /// </summary>
    internal class HeaderDelimiter : Panel
    {
        internal HeaderDelimiter()
        {
            BorderStyle = BorderStyle.FixedSingle;
            Dock = DockStyle.Bottom;
            Height = 1;
            MaximumSize = new Size(Screen.PrimaryScreen.WorkingArea.Width, 1);
        }
    }
}
