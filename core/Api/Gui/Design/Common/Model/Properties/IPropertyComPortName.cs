/*
 * Exposes the COM port name as a read-only string.
 */
namespace Taldetec.Api.Gui.Design.Common.Model.Properties
{
  public interface IPropertyComPortName
  {
    string ComPortName { get; }
  }
}
