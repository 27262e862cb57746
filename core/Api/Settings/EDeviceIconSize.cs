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
    /// <summary> The name the settings reader (047) uses for Large. </summary>
    LARGE = Large,

    // names the GUI library uses for the same sizes
    None = InvalidValue,
    NONE = InvalidValue,
    HIDDEN = Hidden,
    Text = Hidden,
    SMALL = Small,
    Image = Small,
    ImageAndText = Normal,
    SIZE_300x300 = Normal,
    BIG = Large,
    SIZE_300X900 = Large,
  }
}
