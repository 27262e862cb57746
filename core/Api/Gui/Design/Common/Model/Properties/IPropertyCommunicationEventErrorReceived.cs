/*
 * Exposes ErrorReceived, whose handlers receive ErrorReceivedEventArgs, for listeners to device
 * communication.
 */
using System;
using Taldetec.Api.Gui.Design.Common.Model.Data.Device_Interaction_EventArgs;

namespace Taldetec.Api.Gui.Design.Common.Model.Properties
{
  public interface IPropertyCommunicationEventErrorReceived
  {
    #region Event

    event EventHandler<ErrorReceivedEventArgs> ErrorReceived;

    #endregion Event
  }
}
