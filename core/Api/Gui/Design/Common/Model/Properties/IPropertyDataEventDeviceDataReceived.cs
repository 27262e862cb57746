/*
 * Exposes DeviceDataReceived, whose handlers receive DeviceDataReceivedEventArgs, among the device
 * data events.
 */
using System;

using Taldetec.Api.Gui.Design.Common.Model.Data.Device_Data_EventArgs;

namespace Taldetec.Api.Gui.Design.Common.Model.Properties
{
  public interface IPropertyDataEventDeviceDataReceived
  {
    #region Event

    event EventHandler<DeviceDataReceivedEventArgs> DeviceDataReceived;

    #endregion Event
  }
}
