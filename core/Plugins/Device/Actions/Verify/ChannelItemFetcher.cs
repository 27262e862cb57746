/*
 * Finds, in a map of read items, the item with a given id inside one numbered channel. The channel
 * number is turned into the channel's own map key by adding a fixed offset. If that key is in the
 * map and its value is a DataItemsChannel, the item is searched there. The result is null when the
 * key is missing or the entry is not a DataItemsChannel, and otherwise whatever the channel's Find
 * returns.
 */
using System.Collections.Generic;
using Taldetec.Api.Data.DataItems;

namespace Taldetec.Plugins.Device.Actions.Verify
{
    public static class ChannelItemFetcher
    {
        /// <summary>
        /// Channel keys are this base plus the channel number, so channel 0 maps to 8196 and
        /// channel 3 to 8199.
        /// </summary>
        private const int FirstChannelItemId = 8196;

        public static DataItem FetchItemFromChannel(int channelNo_, Dictionary<EDataItem, DataItem> readMap_, EDataItem writtenItemId_)
        {
            // No range check is made, so any channel number gives a key, and the map lookup alone
            // decides whether the channel exists.
            EDataItem channelId = (EDataItem)(FirstChannelItemId + channelNo_);

            // Checked first because the indexer in GetChannelFromReadMap would throw on a missing
            // key.
            if (!IsChannelExisting(channelId, readMap_))
            {
                return null;
            }

            DataItem item = GetItem(readMap_, writtenItemId_, channelId);
            return item;
        }

        private static bool IsChannelExisting(EDataItem channelId_, Dictionary<EDataItem, DataItem> readMap_)
        {
            bool status = readMap_.ContainsKey(channelId_);
            return status;
        }

        private static DataItemsChannel GetChannelFromReadMap(EDataItem channelId_, Dictionary<EDataItem, DataItem> readMap_)
        {
            // The 'as' cast gives null when the entry under the channel key is not a
            // DataItemsChannel, and GetItem then returns null.
            DataItemsChannel channel = readMap_[channelId_] as DataItemsChannel;
            return channel;
        }

        private static DataItem GetItem(Dictionary<EDataItem, DataItem> readMap_, EDataItem writtenItemId_, EDataItem channelId_)
        {
            DataItem item = null;
            DataItemsChannel channel = GetChannelFromReadMap(channelId_, readMap_);
            if (channel != null)
            {
                item = channel.Find(writtenItemId_);
            }
            return item;
        }
    }
}
