/*
 * Produces a serial number for a heat channel by starting one above the device's identification
 * number and counting upward until no other channel in the device's channel list uses the value.
 * The collection passed in must be a DeviceDataItems to supply the channel list, or the result is
 * 0. If it is not also a DeviceDataItemsSet, or has no identification number, counting starts from
 * 1.
 */
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Device;
using Taldetec.Plugins.Device.Data.DataItemDeviceConfiguration;
using Taldetec.Plugins.Device.heat.Data;

namespace Taldetec.Plugins.Device.heat.Helpers
{
    public class SerialNumberGenerator
    {
        private const int DefaultSerialNumber = 0;

        private readonly DataItemCollection _itemCollection;

        public SerialNumberGenerator(DataItemCollection itemCollection_)
        {
            _itemCollection = itemCollection_;
        }

        public int Generate(DataItemHeatSerialNumberBase dataItemSerialNo_, int currentChannelNo_)
        {
            var deviceDataItems = _itemCollection as DeviceDataItems;
            if (deviceDataItems == null)
            {
                return DefaultSerialNumber;
            }

            int mainDeviceSerialNumber = GetMainDeviceSerialNumber();
            // Example: identification number 5000 gives candidate 5001; if channel 2 holds 5001
            // and channel 3 holds 5002, a call for channel 1 returns 5003.
            mainDeviceSerialNumber++; // increment the Device SerialNumber

            var channels = deviceDataItems.LogicalDevicesData;
            var snChecker = new SerialNumberChecker(channels);
            var generatedNumberExists = false;
            // The loop stops at the first free value. The current channel's own number is ignored,
            // so it can get its existing value back.
            do
            {
                generatedNumberExists = snChecker.CheckIfNumberAlreadyExists(mainDeviceSerialNumber, currentChannelNo_);
                if(!generatedNumberExists)
                    break;

                mainDeviceSerialNumber++;
            } while (generatedNumberExists);

            return mainDeviceSerialNumber;
        }

        private int GetMainDeviceSerialNumber()
        {
            var basicDataItems = _itemCollection as DeviceDataItemsSet;
            if (basicDataItems == null)
            {
                return DefaultSerialNumber;
            }

            DataItemIdentificationNumberBase serialNumber = basicDataItems.IdentificationNumber;
            return serialNumber != null ? serialNumber.ItemValue : DefaultSerialNumber;
        }
    }
}
