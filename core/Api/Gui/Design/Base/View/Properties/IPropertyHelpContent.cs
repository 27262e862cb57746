/*
 * Exposes HelpContent, an event with plain EventArgs.
 */
using System;

namespace Taldetec.Api.Gui.Design.Base.View.Properties
{
  public interface IPropertyHelpContent
  {
    #region Event

    event EventHandler<EventArgs> HelpContent;

    #endregion Event
  }
}
