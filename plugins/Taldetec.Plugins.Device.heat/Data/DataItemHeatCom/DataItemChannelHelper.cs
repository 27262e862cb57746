/*
 * Static lookups shared by the channel data items: reading a channel number from a channel
 * collection, deciding the heat pulse input read-only state, matching data to a channel, and
 * mapping channel numbers to channel ids. Two mappings coexist: IsHeatPulseInputActive and
 * FindChannelOf add the channel number to CHANNEL_HEAT, while GetChannelId uses an explicit
 * switch.
 */
using System;
using Taldetec.Api.Data;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Data.DataItems;

namespace Taldetec.Plugins.Device.heat.Data.DataItemHeatCom
{
    class DataItemChannelHelper
    {
        #region Methods

        /// <summary>
        /// Writes channelNumber_ only on success and returns whether it did. Example: a valid
        /// DataItemsChannel with Channel 1 gives 1 and true; a collection that is invalid or not a
        /// DataItemsChannel leaves the caller's value as it was and returns false.
        /// </summary>
        public static bool GetChannelNumberSafe(DataItemCollection itemCollection_, ref int channelNumber_)
        {
            bool result = false;
            DataItemsChannel itemsChannel = itemCollection_ as DataItemsChannel;
            if (itemsChannel != null && itemsChannel.Valid && ((int)itemsChannel.Channel >= 0) )
            {
                channelNumber_ = (int)itemsChannel.Channel;
                result = true;
            }
            return result;
        }

        /// <summary>
        /// True only when the collection is non-null, IsImp accepts the number, the channel
        /// collection exists, it holds a valid HEAT_PULSE_INPUT bit, and that bit is cleared; any
        /// missing piece gives false.
        /// </summary>
        public static bool IsHeatPulseInputActive(int channelNumber_, DataItemCollection itemCollection_)
        {
            bool result = false;
            if (itemCollection_ == null || !DataItemsChannel.IsImp(channelNumber_))
                return false;

            DataItemBitOnOff hpInputChannel = null;
            // The channel id is offset from CHANNEL_HEAT, so number 2 looks up CHANNEL_HEAT + 2.
            DataItemsChannel channel = itemCollection_.Find<DataItemsChannel>(EDataItem.CHANNEL_HEAT + (int)channelNumber_, false);
            if (channel != null)
            {
                hpInputChannel = channel.Find<DataItemBitOnOff>(EDataItem.HEAT_PULSE_INPUT, false);
            }
            if (hpInputChannel != null && hpInputChannel.Valid)
            {
                result = !hpInputChannel.IsSet;
            }
            return result;
        }

        /// <summary>
        /// False for null data or data that is not IDataChannel; otherwise a plain number
        /// comparison, so two items both still at -1 count as the same channel.
        /// </summary>
        public static bool IsSameChannelData(object data_, int channelNumber_)
        {
            bool isChannelDataSame = true;
            IDataChannel dataChannel = data_ as IDataChannel;
            if (dataChannel == null || channelNumber_ != dataChannel.ChannelNumber)
            {
                isChannelDataSame = false;
            }
            return isChannelDataSame;
        }

        public static EDataItem GetChannelId(int channelNo_)
        {
            switch (channelNo_)
            {
                case (int)DataItemsChannel.ChannelNumber.Heat: return EDataItem.CHANNEL_HEAT;
                case (int)DataItemsChannel.ChannelNumber.Cold: return EDataItem.CHANNEL_COLD;
                case (int)DataItemsChannel.ChannelNumber.Imp1: return EDataItem.CHANNEL_IMP1;
                case (int)DataItemsChannel.ChannelNumber.Imp2: return EDataItem.CHANNEL_IMP2;
                // Any number outside the four ChannelNumber values throws.
                default: throw new ArgumentException();
            }
        }

        public static DataItemsChannel GetChannel(DataItemCollection itemCollection_, EDataItem channelId_)
        {
            return itemCollection_.Find<DataItemsChannel>(channelId_, false);
        }

        /// <summary>
        /// Through GetChannelId, this overload throws for unknown numbers, while the EDataItem
        /// overload just returns what Find yields.
        /// </summary>
        public static DataItemsChannel GetChannel(DataItemCollection itemCollection_, int channelNo_)
        {
            EDataItem channelId = GetChannelId(channelNo_);
            return GetChannel(itemCollection_, channelId);
        }

        /// <summary>
        /// Returns null for null arguments, for items that are not IDataChannel, and for channel
        /// -1. Otherwise it searches the full collection by the offset id and falls back to the
        /// item's own Parent when that is a DataItemsChannel.
        /// </summary>
        public static DataItemsChannel FindChannelOf(DataItemCollection itemsAll_, DataItem chanItem_)
        {
            if (chanItem_ == null || itemsAll_ == null)
                return null;

            EDataItem channelId = EDataItem.CHANNEL_HEAT;
            IDataChannel dataChannel = chanItem_ as IDataChannel;
            if (dataChannel == null || dataChannel.ChannelNumber < 0)
                return null;
                
            channelId = channelId + dataChannel.ChannelNumber;
            DataItemsChannel parent = itemsAll_.Find<DataItemsChannel>(channelId, false);

            if (parent == null)
            {
                parent = chanItem_.Parent as DataItemsChannel;
            }
                
            return parent;
        }


        #endregion
    }
}
