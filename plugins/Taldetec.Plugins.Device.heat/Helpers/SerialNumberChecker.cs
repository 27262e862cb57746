/*
 * Checks whether a heat serial number is already taken by another channel in a channel list, and
 * whether a serial-number item holds a usable value. The list is held by reference, so each check
 * sees the list as it stands at call time.
 */
using System.Collections.Generic;
using Taldetec.Api.Data.DataItems;
using Taldetec.Plugins.Device.heat.Data;

namespace Taldetec.Plugins.Device.heat.Helpers
{
    public class SerialNumberChecker
    {
        private readonly List<DataItemsChannel> _channels;

        public SerialNumberChecker(List<DataItemsChannel> channels_)
        {
            _channels = channels_;
        }

        public bool CheckIfNumberAlreadyExists(int serialNo_, int currentChannelNo_)
        {
            foreach (DataItemsChannel channel in _channels)
            {
                // Null entries and the caller's own channel are skipped, so a channel never
                // clashes with its own number.
                if (channel == null)
                    continue;
                if(channel.Channel == currentChannelNo_)
                    continue;

                int existingNumber = DeviceDataItemsHeat.GetHeatSerialNumber(channel);
                // Only positive numbers count as taken, so a serialNo_ of 0 or below always gives
                // false, even if other channels also hold 0.
                if(existingNumber == serialNo_ && existingNumber >0)
                {
                    return true;
                }
            }

            return false;
        }

        public static bool CheckIfValid(DataItemHeatSerialNumberBase item_)
        {
            if(!item_.Valid || !item_.ValueValid)
            {
                return false;
            }

            // A zero value fails even when both validity flags are set.
            if (item_.ItemValue == 0)
            {
                return false;
            }

            return true;
        }
    }
}
