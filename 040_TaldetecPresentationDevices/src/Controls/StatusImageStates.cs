namespace Taldetec.Presentation.Devices.Controls {
    /// <summary>
    /// None comes first and is the default; FatalError is kept apart from Error.
    /// </summary>
    public enum StatusImageStates { None, Information, Warning, Error, FatalError, Success }
}
