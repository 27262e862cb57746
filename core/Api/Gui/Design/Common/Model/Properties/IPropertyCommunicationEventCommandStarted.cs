/*
 * Exposes CommandStarted, whose handlers receive CommandStartedEventArgs, for listeners to device
 * communication.
 */
using System;

using Taldetec.Api.Gui.Design.Common.Model.Data.Device_Interaction_EventArgs;

namespace Taldetec.Api.Gui.Design.Common.Model.Properties
{
  public interface IPropertyCommunicationEventCommandStarted
  {
    #region Event

    event EventHandler<CommandStartedEventArgs> CommandStarted;

    #endregion Event
  }
}
