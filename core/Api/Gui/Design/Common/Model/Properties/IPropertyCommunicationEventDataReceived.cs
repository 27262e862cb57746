/*
 * Exposes DataReceived, whose handlers receive DataReceivedEventArgs, for listeners to device
 * communication.
 */
using System;
using Taldetec.Api.Gui.Design.Common.Model.Data.Device_Interaction_EventArgs;

namespace Taldetec.Api.Gui.Design.Common.Model.Properties
{
  public interface IPropertyCommunicationEventDataReceived
  {
    #region Event

    event EventHandler<DataReceivedEventArgs> DataReceived;

    #endregion Event
  }
}
