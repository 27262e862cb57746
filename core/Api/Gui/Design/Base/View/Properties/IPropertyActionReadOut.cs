/*
 * Exposes ActionReadOut, an event with plain EventArgs.
 */
using System;

namespace Taldetec.Api.Gui.Design.Base.View.Properties
{
  public interface IPropertyActionReadOut
  {
    #region Event

    event EventHandler<EventArgs> ActionReadOut;

    #endregion Event
  }
}
