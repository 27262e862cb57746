/*
 * Wraps a ProgramSettings object for EventManager.UpdateProgramSettings.
 */
using System;
using Taldetec.Api.Settings.BusinessObjects;

namespace Taldetec.Api.Common.Events
{
  /// <summary>
  /// Program settings event arguments.
  /// </summary>
  //--------------------------------------------------------------
  public class ProgramSettingsEventArgs : EventArgs
  {
    public ProgramSettings Settings { get; private set; }

    //--------------------------------------------------------------
    public ProgramSettingsEventArgs(ProgramSettings settings)
    {
      // Stores the reference that was passed in; subscribers see the same settings object.
      this.Settings = settings;
    }
  }
}
