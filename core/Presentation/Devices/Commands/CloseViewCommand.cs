/*
 * Command that closes the form given at construction when it runs; it never sets Cancel, and a
 * null form would make RunCommand throw.
 */
using Taldetec.Presentation.Common.Commands;
using System.ComponentModel;
using System.Windows.Forms;

namespace Taldetec.Presentation.Devices.Commands
{
  //***************************************************************************
  // [07.04.2015]
  //***************************************************************************
  internal class CloseViewCommand : CommonCommand
  {
    //.........................................................................
    private readonly Form viewToClose;
    //-------------------------------------------------------------------------
    internal CloseViewCommand(Form form)
    {
      viewToClose = form;
    }
    //-------------------------------------------------------------------------
    protected override void RunCommand(CancelEventArgs evArgs_)
    {
      // Form.Close raises the form's closing events, and a handler there can still stop the close.
      viewToClose.Close();
    }
  }
}
