using Taldetec.Api.Data.DataItems;

namespace Taldetec.Plugins.Device.module.Data
{
    /// <summary>
    /// Items the default settings queue corrects in the data it wrote: the media of the water
    /// module's channels 1 and 2, and the channel a heat module is installed on (channel 0).
    /// </summary>
    public static class DataItemIds
    {
        #region fields

        public const int WaterInstallationCh1 = (int)EDataItem.ChannelMedium_1;
        public const int WaterInstallationCh2 = (int)EDataItem.ChannelMedium_2;
        public const int HeatInstallationChannel = (int)EDataItem.CommChannel_0;

        #endregion
    }
}
