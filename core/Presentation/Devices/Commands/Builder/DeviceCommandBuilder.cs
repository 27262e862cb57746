/*
 * Builds a table of view-side commands for a device session while the builder is being
 * constructed. It scans the session's read commands and update commands, wraps the matching ones,
 * and stores them keyed by ECommandType for subclasses to read through Commands. Disposing drops
 * the session and empties and releases the table, so Commands is null afterwards.
 */
using Taldetec.Api.Common.Commands;
using Taldetec.Api.Plugins;
using System;
using System.Collections;
using System.Diagnostics;

namespace Taldetec.Presentation.Devices.Commands.Builder
{
  //***************************************************************************
  // [30.01.2015] Created.
  //***************************************************************************
  internal abstract class DeviceCommandBuilder : IDisposable
  {
    //.........................................................................
    protected DeviceSession _session;
    //.........................................................................
    private Hashtable _commands = new Hashtable();
    //.........................................................................
    protected Hashtable Commands { get { return _commands; } }
    //-------------------------------------------------------------------------
    // [12.02.2015] Removed jumpToHelpFile_ and jumpToHelpAddress_
    protected DeviceCommandBuilder(DeviceSession devSession_)
    {
      _session = devSession_;
      // The scan runs during construction, so the session and its command lists must already be
      // set; a null session throws here.
      InitInstance();
    }
    //-------------------------------------------------------------------------
    private void InitInstance()
    {
      EvaluateCommands();
    }
    //.........................................................................
    private void EvaluateCommands()
    {
      // Check ReadCommands
      for (int i = 0; i < _session.ReadCommands.Count; i++)
      {
        var remote = _session.ReadCommands[i];

        if (remote.CmdId.Equals(ECommandId.ReadData))
        {
          var rdCommand = new ReadDeviceCommand(remote);
          // The table is a Hashtable keyed by ECommandType, so each type holds at most one
          // command; a second ReadData remote makes this Add throw ArgumentException for the
          // duplicate key.
          this.Commands.Add(ECommandType.Read, rdCommand);
        }
      }

      // Check UpdateCommands
      for (int i = 0; i < _session.UpdateCommands.Count; i++)
      {
        var remote = _session.UpdateCommands[i];

        // Edit remotes go in under the Work type through their WriteDataCommand. A
        // ClearDeviceErrors remote is added only when it is a CommandRemoteDevice, so the cast in
        // that branch cannot fail.
        if (remote.CmdId.Equals(ECommandId.Edit))
        {
          // The assertion is only compiled into debug builds, and the as-cast with its null check
          // keeps a remote of another class out in every build.
          Debug.Assert(remote is EditDataCommandRemote);
          var editCmdRemote = remote as EditDataCommandRemote;
          if (editCmdRemote != null)
          {
            // In theory this dataRange is identical to the one from the DevCommand.
            // They are given in DataInstanceAttributes.
            var pdCommand = new ParamDeviceCommand(editCmdRemote.WriteDataCommand);
            this.Commands.Add(ECommandType.Work, pdCommand);
          }
        }
        else if (remote.CmdId.Equals(ECommandId.ClearDeviceErrors) && remote is CommandRemoteDevice)
        {
          // the session's Clear errors (families with that feature) as the mask's command
          this.Commands.Add(ECommandType.ClearDeviceErrors, new ClearDeviceErrorsCommand((CommandRemoteDevice)remote));
        }
      }
    }
    //.........................................................................
    void IDisposable.Dispose()
    {
      // After disposal Commands returns null, so subclasses must not read it again.
      _session = null;
      this.Commands.Clear();
      _commands = null;
    }
  }
}
