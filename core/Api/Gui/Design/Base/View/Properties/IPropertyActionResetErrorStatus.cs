/*
 * Exposes ActionResetErrorStatus, an event with plain EventArgs.
 */
using System;

namespace Taldetec.Api.Gui.Design.Base.View.Properties
{
  public interface IPropertyActionResetErrorStatus
  {
    #region Event

    event EventHandler<EventArgs> ActionResetErrorStatus;

    #endregion Event
  }
}
