/*
 * Exposes ActionConfigureDefaultParameters, an event with plain EventArgs.
 */
using System;

namespace Taldetec.Api.Gui.Design.Base.View.Properties
{
  public interface IPropertyActionConfigureDefaultParameters
  {
    #region Event

    event EventHandler <EventArgs> ActionConfigureDefaultParameters;

    #endregion Event
  }
}
