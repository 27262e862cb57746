/*
 * Exposes ActionSendInstallationTelegrams, an event with plain EventArgs.
 */
using System;

namespace Taldetec.Api.Gui.Design.Base.View.Properties
{
  public interface IPropertyActionSendInstallationTelegrams
  {
    #region Event

    event EventHandler<EventArgs> ActionSendInstallationTelegrams;

    #endregion Event
  }
}
