/*
 * Exposes CommandFinished, whose handlers receive CommandFinishedEventArgs, for listeners to
 * device communication.
 */
using System;

using Taldetec.Api.Gui.Design.Common.Model.Data.Device_Interaction_EventArgs;

namespace Taldetec.Api.Gui.Design.Common.Model.Properties
{
  public interface IPropertyCommunicationEventCommandFinished
  {
    #region Event

    event EventHandler<CommandFinishedEventArgs> CommandFinished;

    #endregion Event
  }
}
