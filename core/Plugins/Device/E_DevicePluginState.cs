namespace Taldetec.Plugins.Device
{
    /// <summary>
    /// State of a device plugin towards its reading clients. The value of BUSY is the number of
    /// clients that may read at the same time: with one reading client the plugin is busy.
    /// </summary>
    public enum E_DevicePluginState
    {
        IDLE = 0,
        BUSY = 1,
    }
}
