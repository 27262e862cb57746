namespace Taldetec.Communication
{
    using System.Collections.Generic;
    using Api.Common.Communication;
    using Api.Common.Communication.BusinessObjects;

    /// <summary>
    /// The stored communication setting of one device plugin as ChannelManager keeps it: the
    /// plugin, the kind of link and its own copy of the key/value settings.
    /// </summary>
    public class CommunicationSetting
    {
        #region methods
        public CommunicationSetting(DeviceCommunicationSetting setting_)
        {
            PluginId = setting_.DeviceId;
            ComType = setting_.ComType;
            Settings = setting_.Settings != null
                ? new Dictionary<string, string>(setting_.Settings)
                : new Dictionary<string, string>();
        }

        public override string ToString()
        {
            return string.Format("plugin={0} type={1} settings={2}", PluginId, ComType, Settings.Count);
        }
        #endregion methods

        #region properties
        public int PluginId { get; private set; }

        public CommunicationType.EType ComType { get; private set; }

        public Dictionary<string, string> Settings { get; set; }
        #endregion properties
    }
}
