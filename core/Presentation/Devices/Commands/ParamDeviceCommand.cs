/*
 * Device command of type Work that wraps a WriteDataCommand and hands the data set to write
 * straight to it.
 */
using Taldetec.Api.Common.Commands;
using Taldetec.Api.Data.Device;
using Taldetec.Presentation.Devices.Commands.Base;

namespace Taldetec.Presentation.Devices.Commands
{
  //***************************************************************************
  // [06.02.2015] Created.
  //***************************************************************************
  internal class ParamDeviceCommand : DeviceCommand
  {
    //.........................................................................
    protected virtual WriteDataCommand SessionCommand
    {
      // The constructor only accepts a WriteDataCommand, so this cast returns the stored object
      // and not null.
      get { return base.SessionCommand as WriteDataCommand; }
    }
    //-------------------------------------------------------------------------
    internal ParamDeviceCommand(WriteDataCommand command_)
      :
      base(command_, ECommandType.Work)
    {
      // Intentionally left blank
    }
    //-------------------------------------------------------------------------
    public override void SetRuntimeData(DeviceDataItemsSet dataSet_)
    {
      // Hands the set to the wrapped write command through its DataItems property.
      SessionCommand.DataItems = dataSet_;
    }
  }
}
