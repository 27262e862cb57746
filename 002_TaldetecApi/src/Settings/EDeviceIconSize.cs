namespace Taldetec.Api.Settings {
  /// <summary>
  /// InvalidValue is first, so a default value is marked as not set.
  /// </summary>
  public enum EDeviceIconSize {
    InvalidValue,
    Hidden,
    Small,
    Normal,
    Large,
  }
}
