/*
 * Opens a plugin help file at a jump address through the shared HelpManager instance. The file and
 * address come from the constructor or, after the parameterless constructor, from the interface
 * properties. RunCommand reads them only when it runs, so they can change until then.
 */
using Taldetec.Api;
using Taldetec.Api.Help;
using Taldetec.Presentation.Common.Commands;
using Taldetec.Presentation.Devices.Commands.Base;
using Taldetec.Presentation.Devices.Commands.Interfaces;
using System.ComponentModel;

namespace Taldetec.Presentation.Devices.Commands
{
  //***************************************************************************
  // [06.02.2015] Created.
  //***************************************************************************
  internal class HelpContentDeviceCommand : CommonCommand, IHelpContentDeviceCommand
  {
    //.........................................................................
    private string _helpFile;
    //.........................................................................
    private string _jumpAddress;
    //.........................................................................
    string IDeviceHelpCommand.HelpFile
    {
      // These explicit interface members are the only way to set the fields after the
      // parameterless constructor.
      get { return _helpFile; }
      set { _helpFile = value; }
    }
    //.........................................................................
    string IHelpContentDeviceCommand.JumpAddress
    {
      get { return _jumpAddress; }
      set { _jumpAddress = value; }
    }
    //-------------------------------------------------------------------------
    internal HelpContentDeviceCommand() { }
    //-------------------------------------------------------------------------
    internal HelpContentDeviceCommand(string helpFileName_, string helpJumpAddress_)
    {
      _helpFile = helpFileName_;
      _jumpAddress = helpJumpAddress_;
    }
    //-------------------------------------------------------------------------
    protected override void RunCommand(CancelEventArgs evArgs_)
    {
      // With no help file (null or empty), the command cancels instead of calling the help
      // manager. The jump address is not checked and is passed on as it is.
      if (string.IsNullOrEmpty(_helpFile))
      {
        evArgs_.Cancel = true;
      }
      else
      {
        Singleton<HelpManager>.Inst.ShowPluginHelpJumpTo(_jumpAddress, _helpFile);
      }
    }
  }
}
