/*
 * Fills a caloric data item set with device identification only. The constructor creates a device
 * configuration over the same memory and values map and derives a memory allocation from it. It
 * then hands that allocation to both the generator and the configuration, which must stay paired;
 * the SetMemoryAllocation override keeps them paired when a new allocation arrives later.
 */
using Taldetec.Api.Data;
using Taldetec.Api.Logging;
using Taldetec.Api.Mbus;
using Taldetec.Plugins.Device.caloric.Data.DataItemDeviceConfiguration;
using Taldetec.Plugins.Device.Data;
using Taldetec.Plugins.Device.Memory;

namespace Taldetec.Plugins.Device.caloric.ReadConvertors
{
    internal class DataGeneratorCaloricReadIdent : DataGenerator
    {
        private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(DataGeneratorCaloricReadIdent));

        protected readonly DeviceConfigurationCaloric _devConfig;

        public DataGeneratorCaloricReadIdent(DeviceMemory devMem_, MbusValuesMap valuesMap_)
            : base(devMem_, valuesMap_)
        {
            _devConfig = new DeviceConfigurationCaloric(devMem_, valuesMap_, null);

            MemoryAllocation memAlloc = DevMemory.CreateMemoryAllocation(_devConfig);
            base.SetMemoryAllocation(memAlloc);
            _devConfig.SetMemoryAllocation(memAlloc);

            // RF configuration is read only when the memory holds at least one block.
            if (_devConfig.DevMemory.BlockMap.Count > 0)
            {
                GetRfConfig();
            }
        }

        public override void SetMemoryAllocation(MemoryAllocation memAlloc_)
        {
            base.SetMemoryAllocation(memAlloc_);
            _devConfig.SetMemoryAllocation(memAlloc_);
        }

        public override void Fill(DataItemsSet dataItems_)
        {
            // Sets of any other type are left untouched, and a warning is logged.
            DeviceDataItemsCaloric deviceDataItems = dataItems_ as DeviceDataItemsCaloric;

            if (deviceDataItems == null)
            {
                _log.WarnFormat("DataItemsSet '{0}' ist nicht für caloric-Geräte!", dataItems_.Name);
                return;
            }

            FillWithDeviceIdentification(deviceDataItems, deviceDataItems.CategoryDeviceIdentification);
            deviceDataItems.UpdateItems();
        }

        /// <summary>
        /// Ignores doFallback_ and returns the identification number read without fallback.
        /// </summary>
        protected override MbusValue GetFabricationNumber(bool doFallback_ = true)
        {
            return base.GetIdentificationNumber(false);
        }
    }
}
