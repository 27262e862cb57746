/*
 * Exposes RawDataReceived, whose handlers receive RawDataReceivedEventArgs, among the device data
 * events.
 */
using System;

using Taldetec.Api.Gui.Design.Common.Model.Data.Device_Data_EventArgs;

namespace Taldetec.Api.Gui.Design.Common.Model.Properties
{
  public interface IPropertyDataEventRawDataReceived
  {
    #region Event

    event EventHandler<RawDataReceivedEventArgs> RawDataReceived;

    #endregion Event
  }
}
