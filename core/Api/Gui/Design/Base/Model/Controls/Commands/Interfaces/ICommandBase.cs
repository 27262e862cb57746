/*
 * Hands a command its DeviceDataItemsSet through SetData.
 */
using Taldetec.Api.Data.Device;

namespace Taldetec.Api.Gui.Design.Base.Model.Controls.Commands.Interfaces
{
  public interface ICommandBase
  {
    void SetData(DeviceDataItemsSet data_);
  }
}
