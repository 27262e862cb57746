/*
 * Exposes ActionConfiguring, an event with plain EventArgs.
 */
using System;

namespace Taldetec.Api.Gui.Design.Base.View.Properties
{
  public interface IPropertyActionConfiguring
  {
    #region Event

    event EventHandler<EventArgs> ActionConfiguring;

    #endregion Event
  }
}
