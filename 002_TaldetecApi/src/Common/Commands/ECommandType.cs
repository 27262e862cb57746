namespace Taldetec.Api.Common.Commands
{
  /// <summary>
  /// Command type.
  /// </summary>
  public enum ECommandType
  {
    /// <summary>
    /// The numbers may be stored or exchanged, so existing values must not be reassigned.
    /// </summary>
    None            = 0,

    ReadDeviceData  = 1,
    ConfigDevice    = 2,
    CloneDevice     = 3,
    ClearDeviceErrors = 4,
    SetToDefaultValues = 5,
    SendRadioTelegrams = 6,

  }
}
