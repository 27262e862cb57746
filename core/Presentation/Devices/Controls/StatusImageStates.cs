namespace Taldetec.Presentation.Devices.Controls {
    public enum StatusImageStates { None, Information, Warning, Error, FatalError, Success,
        // result states of the heat mask (041): warned shows the warning image, poor and bad the error image
        Warned, Poor, Bad,
        // names the heat mask (041) uses for states above
        Default = None, Ok = Success, DeviceError = Error }
}
