/*
 * Opens the search view of a plugin help file through the shared HelpManager instance; the file
 * comes from the constructor or from the IDeviceHelpCommand property.
 */
using Taldetec.Api.Help;
using Taldetec.Presentation.Common.Commands;
using Taldetec.Api;
using Taldetec.Presentation.Devices.Commands.Base;
using System.ComponentModel;

namespace Taldetec.Presentation.Devices.Commands
{
  //***************************************************************************
  // [06.02.2015] Created.
  //***************************************************************************
  internal class HelpSearchDeviceCommand : CommonCommand, IDeviceHelpCommand
  {
    //.........................................................................
    private string helpFile;
    /// <summary>
    /// This property is reachable only through IDeviceHelpCommand, which lets the file be set after
    /// the parameterless constructor.
    /// </summary>
    string IDeviceHelpCommand.HelpFile
    {
      get { return helpFile; }
      set { helpFile = value; }
    }
    //-------------------------------------------------------------------------
    internal HelpSearchDeviceCommand() { }
    //-------------------------------------------------------------------------
    internal HelpSearchDeviceCommand(string helpFileName)
    {
      helpFile = helpFileName;
    }
    //-------------------------------------------------------------------------
    protected override void RunCommand(CancelEventArgs evArgs_)
    {
      // A null or empty file name cancels the run, so ShowPluginHelpSearch is only called with a
      // file name.
      if (string.IsNullOrEmpty(helpFile))
      {
        evArgs_.Cancel = true;
      }
      else
      {
        Singleton<HelpManager>.Inst.ShowPluginHelpSearch(helpFile);
      }
    }
  }
}
