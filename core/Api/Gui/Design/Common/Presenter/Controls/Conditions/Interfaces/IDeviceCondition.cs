/*
 * Read-only flags that describe a device's algorithm, sensor setup, type, summer suppression and
 * walk-by mode.
 */
namespace Taldetec.Api.Gui.Design.Common.Presenter.Controls.Conditions.Interfaces
{
  public interface IDeviceCondition
  {
    bool Is202Algorithm { get; }
    bool IsWhe3Algorithm { get; }
    bool IsWhe4Algorithm { get; }
    bool IsDualSensor { get; }
    bool IsCompactType { get; }
    bool IsSummerSuppressionAllowed { get; }
    bool IsWalkByMode { get; }
  }
}
