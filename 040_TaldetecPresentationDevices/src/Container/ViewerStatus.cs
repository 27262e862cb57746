namespace Taldetec.Presentation.Devices.Container {
    /// <summary>
    /// None is the first member, so it is the default value.
    /// </summary>
    public enum ViewerStatus { None, Status, Progress }
}
