using System.Windows.Forms;

namespace Taldetec.Communication.ComPortIrda
{
    /// <summary>
    /// Setup page for the optical head, handed out by the device sessions for the ComPort
    /// communication type. The port itself is chosen in the options dialog.
    /// </summary>
    public class SetupUserControl : UserControl
    {
    }
}
