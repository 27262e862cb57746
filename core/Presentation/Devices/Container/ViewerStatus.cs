namespace Taldetec.Presentation.Devices.Container {
    public enum ViewerStatus { None, Status, Progress,
        // name the heat mask (041) uses for showing a result
        Result = Status }
}
