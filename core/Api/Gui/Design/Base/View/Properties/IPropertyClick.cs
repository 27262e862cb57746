/*
 * Exposes a Click event through the generic EventArgs handler.
 */
using System;

namespace Taldetec.Api.Gui.Design.Base.View.Properties
{
  public interface IPropertyClick
  {
    event EventHandler<EventArgs> Click;
  }
}
