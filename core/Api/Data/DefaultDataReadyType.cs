namespace Taldetec.Api.Data
{
    /// <summary>
    /// DataIds of the DataReadyEventArgs a device interaction sends, by what they carry: raw bytes
    /// sent to or read from the port, identification, device (read) and configuration (parameter)
    /// data sets, and the notes that a device was or was not found at the port.
    /// </summary>
    public static class DefaultDataReadyType
    {
        public const int SendRawData = EDataType.ByteArray;
        public const int FromDeviceIdentification = (int)DataItems.EDataType.I;
        public const int DeviceData = (int)DataItems.EDataType.R;
        public const int FromDeviceConfigData = (int)DataItems.EDataType.W;
        public const int DeviceConnectionDetected = 20;
        public const int DeviceConnectionUndetected = 21;
    }
}
