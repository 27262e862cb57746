namespace Taldetec.Presentation.Devices.Controls {
    /// <summary>
    /// None is the default and is neither Activated nor Deactivated.
    /// </summary>
    public enum RadioSettingsStates { None, Activated, Deactivated }
}
