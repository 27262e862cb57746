namespace Taldetec.Device.Data.Store.DeviceDb
{
    /// <summary>
    /// Device plugin ids that need their own duplicate check in the device database.
    /// No plugin of this program carries one of these ids (see Taldetec.Api.Plugins.PluginIds).
    /// </summary>
    public enum TaldetecDeviceIds
    {
        IDID_REDMETERING_ABACUS = -1
    }
}
