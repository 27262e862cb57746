/*
 * Exposes HelpSearch, an event with plain EventArgs.
 */
using System;

namespace Taldetec.Api.Gui.Design.Base.View.Properties
{
  public interface IPropertyHelpSearch
  {
    #region Event

    event EventHandler<EventArgs> HelpSearch;

    #endregion Event
  }
}
