/*
 * Exposes UpdateData, which reuses CommandFinishedEventArgs instead of its own argument type.
 */
using System;

using Taldetec.Api.Gui.Design.Common.Model.Data.Device_Interaction_EventArgs;

namespace Taldetec.Api.Gui.Design.Common.Model.Properties
{
  public interface IPropertyDataEventUpdateData
  {
    event EventHandler<CommandFinishedEventArgs> UpdateData;
  }
}
