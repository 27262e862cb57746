/*
 * Extension methods that relate data items to their numbered channels. The channel number comes
 * from IDataChannel.ChannelNumber, with -1 for items that do not implement it, and IsChannelItem
 * and GetChannelIdFromItem both build on that number. GetHeatChannelId maps channel-data or heat
 * ids to the heat id of the same index, while FindChannel looks up a channel in a set and
 * IsChannelActivated reads its activation item.
 */
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Data.Interfaces;

namespace Taldetec.Api.Data
{
    public static class ChannelHelper
    {
        /// <summary>
        /// Check if dataItem is a DataItemChannel.
        /// </summary>
        /// <param name="dataItem_"></param>
        /// <returns></returns>
        public static bool IsChannelItem(this DataItem dataItem_)
        {
            var channelNumber = GetChannelNumberFromItem(dataItem_);
            // Channel number 0 counts as a channel; only negative numbers do not.
            return channelNumber >= 0;
        }

        /// <summary>
        /// Get the EDataItem channel from an DataItem.
        /// Returns EDataItem.None if DataItem is not a channel item.
        /// </summary>
        /// <param name="dataItem_"></param>
        /// <returns></returns>
        public static EDataItem GetChannelIdFromItem(this DataItem dataItem_)
        {
            EDataItem channelId = EDataItem.None;
            var channelNumber = GetChannelNumberFromItem(dataItem_); // Can be channelData0,1,2,3 OR heatCH0,1,2,3

            if (channelNumber < 0)
                return EDataItem.None;

            // Heat and channel-data items alike map to the ChannelData id of their number, e.g. 2
            // gives ChannelData2; a number above 3 matches no case and returns None like a
            // non-channel item.
            switch (channelNumber)
            {
                case 0:
                    channelId = EDataItem.ChannelData0;
                    break;
                case 1:
                    channelId = EDataItem.ChannelData1;
                    break;
                case 2:
                    channelId = EDataItem.ChannelData2;
                    break;
                case 3:
                    channelId = EDataItem.ChannelData3;
                    break;
            }

            return channelId;
        }

        /// <summary>
        /// Get the channel number from an DataItem.
        /// Returns -1 if DataItem is not a channel item
        /// </summary>
        /// <param name="dataItem_"></param>
        /// <returns></returns>
        public static int GetChannelNumberFromItem(this DataItem dataItem_)
        {
            var dataChannel = dataItem_ as IDataChannel;
            if (dataChannel == null)
                return -1;
            // A negative ChannelNumber from the item would also read as not being a channel item.
            return dataChannel.ChannelNumber; // HeatChx/ChannelDatax (x = 0-3) get ChannelNumber from DataItem list
        }

        /// <summary>
        /// Returns true if the DataItemsChannel is activated.
        /// </summary>
        /// <param name="itemsChannel_"></param>
        /// <returns></returns>
        public static bool IsChannelActivated(this DataItemsChannel itemsChannel_)
        {
             // The channel counts as activated only when this item exists, is Valid and holds a
             // value above zero; e.g. a valid item with value 0 gives false.
             var item = itemsChannel_.Find<DataItemIdentificationNumberBase>(EDataItem.UserData72IdentificationNumber, false);

             if (item == null) // not found
                 return false;

             bool channelActivated = item.Valid && item.ItemValue > 0;
             return channelActivated;
        }

        /// <summary>
        /// Get the heat channel EDataItem from channel data EDataItem.
        /// </summary>
        /// <param name="channelNo_"></param>
        /// <returns></returns>
        public static EDataItem GetHeatChannelId(this EDataItem channelNo_)
        {
            EDataItem heatChannelId;
            switch (channelNo_)
            {
                // Each index accepts both its ChannelData and its HeatChIR id, so passing a heat
                // id returns it unchanged; any other id gives None.
                case EDataItem.HeatCh0IR:
                case EDataItem.ChannelData0:
                    heatChannelId = EDataItem.HeatCh0IR;
                    break;
                case EDataItem.HeatCh1IR:
                case EDataItem.ChannelData1:
                    heatChannelId = EDataItem.HeatCh1IR;
                    break;
                case EDataItem.HeatCh2IR:
                case EDataItem.ChannelData2:
                    heatChannelId = EDataItem.HeatCh2IR;
                    break;
                case EDataItem.HeatCh3IR:
                case EDataItem.ChannelData3:
                    heatChannelId = EDataItem.HeatCh3IR;
                    break;
                default:
                    heatChannelId = EDataItem.None;
                    break;
            }

            return heatChannelId;
        }

        public static DataItemsChannel FindChannel(this DataItemsSet dataItemsSet_, EDataItem eChannelNo_)
        {
            // A null set gives null instead of throwing.
            if (dataItemsSet_ == null)
                return null;
            DataItemCollection collection = dataItemsSet_.ItemCollection;
            // Without a nested ItemCollection the set itself is searched as the collection.
            if (collection == null)
                collection = dataItemsSet_;
            var channel = collection.Find<DataItemsChannel>(eChannelNo_, false);
            return channel;
        }
    }
}
