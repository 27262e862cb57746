/*
 * Exposes IdentifyDataReceived, whose handlers receive IdentifyDataReceivedEventArgs, among the
 * device data events.
 */
using System;

using Taldetec.Api.Gui.Design.Common.Model.Data.Device_Data_EventArgs;

namespace Taldetec.Api.Gui.Design.Common.Model.Properties
{
  public interface IPropertyDataEventIdentifyDataReceived
  {
    #region Event

    event EventHandler<IdentifyDataReceivedEventArgs> IdentifyDataReceived;

    #endregion Event
  }
}
