/*
 * Wraps a session command so views can run it. The constructor rejects a null command and the None
 * type, stores both and sets the step and package counts to 0. RunCommand calls the wrapped
 * command's ExecuteMain only when the event is not already cancelled and MaximumSteps is at least
 * 1. A caller therefore has to raise MaximumSteps after construction, or every run is cancelled.
 * Subclasses implement SetRuntimeData to hand data to the wrapped command.
 */
using Taldetec.Api.Common.Commands;
using Taldetec.Api.Data.Device;
using Taldetec.Presentation.Common.Commands;
using System;
using System.ComponentModel;

namespace Taldetec.Presentation.Devices.Commands.Base
{
  //***************************************************************************
  // [29.01.2015] Created
  //***************************************************************************
  public abstract class DeviceCommand : CommonCommand, IDeviceCommand, IDeviceCommandProperties
  {
    //.........................................................................
    /// <summary>
    /// Neccessary for Views to know what kind of command they are handling.
    /// </summary>
    /// <remarks>Only Read and Write commands will be accepted.</remarks>
    protected ECommandType CommandType { get; private set; }
    //.........................................................................
    ECommandType IDeviceCommand.CommandType
    {
      // The explicit implementation exposes the protected type through IDeviceCommand, so outside
      // code can read it while only the constructor sets it.
      get { return CommandType; }
    }
    //.........................................................................
    protected virtual Command SessionCommand { get; private set; }
    //.........................................................................
    public int MaximumSteps { get; set; }
    //.........................................................................
    public int ExpectedNumOfIdDataPackages { get; set; }
    //.........................................................................
    public int ExpectedNumOfDevDataPackages { get; set; }
    //.........................................................................
    public int ExpectedNumOfConfDataPackages { get; set; }
    //-------------------------------------------------------------------------
    /// <exception cref="ArgumentNullException">The command object must not be null!</exception>
    /// <exception cref="InvalidEnumArgumentException">Command type must not be 'None'!</exception>
    // [12.02.2015] Added parameter cmdType_
    internal DeviceCommand(Command cmd_, ECommandType cmdType_) : base(true)
    {
      if (cmd_ == null)
      {
        throw new ArgumentNullException("cmd_", "The command object must not be null!");
      }
      if(cmdType_ == ECommandType.None)
      {
        throw new InvalidEnumArgumentException("cmdType_", (int)ECommandType.None, typeof (ECommandType));
      }
      // The command is stored as the base Command type; ParamDeviceCommand reads the same object
      // back through a WriteDataCommand view.
      SessionCommand = cmd_;
      CommandType = cmdType_;
      // This resets all four counters to 0, and a MaximumSteps of 0 makes RunCommand cancel until
      // a caller raises it.
      InitInstance();
    }
    //-------------------------------------------------------------------------
    public abstract void SetRuntimeData(DeviceDataItemsSet dataSet_);
    //-------------------------------------------------------------------------
    private void InitInstance()
    {
      InitializeProperties();
    }
    //.........................................................................
    private void InitializeProperties()
    {
      MaximumSteps = 0;
      ExpectedNumOfConfDataPackages = 0;
      ExpectedNumOfDevDataPackages = 0;
      ExpectedNumOfIdDataPackages = 0;
    }
    //-------------------------------------------------------------------------
    protected override void RunCommand(CancelEventArgs evArgs_)
    {
      // A cancel set earlier is left as it is, and nothing runs.
      if (evArgs_.Cancel)
      {
        return;
      }

      // Example: with MaximumSteps still 0 from construction, Cancel is set to true and
      // ExecuteMain is not called; with MaximumSteps set to 3, the wrapped command runs.
      if((SessionCommand == null) || (MaximumSteps < 1))
      {
        evArgs_.Cancel = true;
      }
      else
      {
        SessionCommand.ExecuteMain();
      }
    }
  }
}
