using System.Windows.Forms;
using Taldetec.Presentation.Common.Controls.Interfaces;
using Taldetec.Presentation.Controls;

namespace Taldetec.Presentation.Common.Controls
{
    /// <summary>
    /// Picture of a device mask; the image is centred and not scaled.
    /// </summary>
    internal class CommonPictureBox : PictureBoxBase, ICommonPictureBox
    {
        internal CommonPictureBox()
        {
            SizeMode = PictureBoxSizeMode.CenterImage;
        }
    }
}
