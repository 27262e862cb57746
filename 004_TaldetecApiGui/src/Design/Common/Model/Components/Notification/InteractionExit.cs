namespace Taldetec.Api.Gui.Design.Common.Model.Components.Notification
{
  /// <summary>
  /// How a device interaction ended.
  /// </summary>
  public enum InteractionExit
  {
    None,
    Success,
    Failed,
    Error,
  }
}
