/*
 * Client state manager that starts in the BUSY state and allows only the read command.
 */
using Taldetec.Api.Common.Commands;
using Taldetec.Api.Plugins;
using System;

namespace Taldetec.Plugins.Device
{
  public class StateManagerDeviceRead : ClientStateManager
  {
    public override bool IsCommandAllowed(Enum commandId_)
    {
      return commandId_.Equals(ECommandId.cIDC_READ);
    }

    public StateManagerDeviceRead() : base((Int32)E_DevicePluginState.BUSY)
    {
    }
  }
}
