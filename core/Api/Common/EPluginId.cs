namespace Taldetec.Api.Common
{
    using Taldetec.Api.Plugins;

    /// <summary>
    /// Plugin ids as an enum, for callers that cast them to int; the numbers are those of
    /// PluginIds, which the licence permissions ("Plugin ID") and the device data (PluginId) use.
    /// </summary>
    public enum EPluginId
    {
        HEAT = PluginIds.DEVICE_HEAT,
        /// <summary>
        /// Plugin 6, the module plugin here; 035 RepFormat tests the same id as the literal 6.
        /// </summary>
        DeviceJoanaLit = PluginIds.DEVICE_MODULE,
        ExportXml11 = PluginIds.EXPORT_XML,
    }
}
