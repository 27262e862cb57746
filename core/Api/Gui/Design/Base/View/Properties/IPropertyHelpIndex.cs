/*
 * Exposes HelpIndex, an event with plain EventArgs.
 */
using System;

namespace Taldetec.Api.Gui.Design.Base.View.Properties
{
  public interface IPropertyHelpIndex
  {
    #region Event

    event EventHandler<EventArgs> HelpIndex;

    #endregion Event
  }
}
