/*
 * Exposes ActionMultiConfiguring, an event with plain EventArgs.
 */
using System;

namespace Taldetec.Api.Gui.Design.Base.View.Properties
{
  public interface IPropertyActionMultiConfiguring
  {
    #region Event

    event EventHandler <EventArgs> ActionMultiConfiguring;

    #endregion Event
  }
}
