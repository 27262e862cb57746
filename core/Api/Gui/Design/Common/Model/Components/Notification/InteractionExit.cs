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

    // names the device designs (007, 008) use for the same exits
    E_EXIT_NO_ERROR = Success,
    Abort = Failed,
  }
}
