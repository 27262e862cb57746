namespace Taldetec.Api.Gui.Design.Common.View.Components.Display
{
    /// <summary>
    /// Display modes for the status display; Off is zero so a default value shows nothing.
    /// </summary>
    [System.Serializable()]
    public enum DisplaySetting
    {
        Off = 0,
        Status,
        Progress,

        // names the device designs (005-008) use for the same settings
        None = Off,
        Empty = Off,
        Normal = Status,
        LiveViewAlways = Status,
        ErrorWarning = Status,
        MODE_ERROR = Status,
        BusSniffer = Status,
    }
}
