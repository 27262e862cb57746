/*
 * Exposes SequenceFinished, whose handlers receive SequenceFinishedEventArgs, for listeners to
 * device communication.
 */
using System;

using Taldetec.Api.Gui.Design.Common.Model.Data.Device_Interaction_EventArgs;

namespace Taldetec.Api.Gui.Design.Common.Model.Properties
{
  public interface IPropertyCommunicationEventSequenceFinished
  {
    #region Event

    event EventHandler<SequenceFinishedEventArgs> SequenceFinished;

    #endregion Event
  }
}
