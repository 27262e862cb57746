namespace Taldetec.Presentation.Devices.Controls {
    public enum RadioSettingsStates { None, Activated, Deactivated,
        // name the heat view (041) uses
        Disabled = Deactivated }
}
