/*
 * Exposes SequenceStarted, whose handlers receive SequenceStartedEventArgs, for listeners to
 * device communication.
 */
using System;

using Taldetec.Api.Gui.Design.Common.Model.Data.Device_Interaction_EventArgs;

namespace Taldetec.Api.Gui.Design.Common.Model.Properties
{
  public interface IPropertyCommunicationEventSequenceStarted
  {
    #region Event

    event EventHandler<SequenceStartedEventArgs> SequenceStarted;

    #endregion Event
  }
}
