/*
 * Exposes ConfigDataReceived, whose handlers receive ConfigDataReceivedEventArgs, among the device
 * data events.
 */
using System;
using Taldetec.Api.Gui.Design.Common.Model.Data.Device_Data_EventArgs;

namespace Taldetec.Api.Gui.Design.Common.Model.Properties
{
  public interface IPropertyDataEventConfigDataReceived
  {
    #region Event

    event EventHandler<ConfigDataReceivedEventArgs> ConfigDataReceived;

    #endregion Event
  }
}
