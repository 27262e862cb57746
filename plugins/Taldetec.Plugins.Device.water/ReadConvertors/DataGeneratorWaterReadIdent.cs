/*
 * Turns device memory into water data item sets. DataGeneratorWaterReadIdent creates the water
 * device configuration, derives a memory allocation from it and gives that one allocation to both
 * the base and the configuration; its Fill adds only device identification.
 * DataGeneratorWaterReadParamData derives from DataGeneratorWaterReadAll. It creates an allocation
 * if none is set, then fills the parameter data in a fixed order: common values, cutoff date,
 * radio and walk-by settings, identification, date, security and transmit periods. Both Fill
 * methods log a warning and leave the set unchanged when it is not a DeviceDataItemsWater.
 */
using System;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Mbus;
using ValuesDateTime = Taldetec.Api.Mbus.ValuesDateTime;
using ValuesRam = Taldetec.Api.Mbus.ValuesRam;
using Taldetec.Plugins.Device.Data;
using Taldetec.Plugins.Device.Memory;
using Taldetec.Plugins.Device.water.Data;

#pragma warning disable 1591

namespace Taldetec.Plugins.Device.water.ReadConvertors
{
    internal class DataGeneratorWaterReadIdent : DataGenerator
    {
        #region Instance Fields

        /// <summary>
        /// Water configuration built from the same memory and values map; it holds its own
        /// reference to the allocation, which has to match the base's.
        /// </summary>
        protected DeviceConfigurationWater DevConfig { get; private set; }

        #endregion

        #region ctors
        
        public DataGeneratorWaterReadIdent(DeviceMemory devMem_, MbusValuesMap valuesMap_)
            : base(devMem_, valuesMap_)
        {
            // The configuration has to exist before the allocation, because the allocation is
            // created from it.
            DevConfig = new DeviceConfigurationWater(devMem_, valuesMap_);

            var memAlloc = base.DevMemory.CreateMemoryAllocation(DevConfig);
            base.SetMemoryAllocation(memAlloc);
            DevConfig.SetMemoryAllocation(memAlloc);

            // Set content-size of StatisticalValueFiller for water
            base.StatisticalValuesFiller.NumberStatisticValues = 13;

            // RF configuration is read only when the block map has entries; an empty map skips it.
            if (DevConfig.DevMemory.BlockMap.Count > 0)
                GetRfConfig();
        }
        #endregion ctors

        #region Instance-Properties
        /// <summary>
        /// Keeps the base and DevConfig on the same allocation; updating only the base would leave
        /// DevConfig with the old one.
        /// </summary>
        public override void SetMemoryAllocation(MemoryAllocation memAlloc_)
        {
            base.SetMemoryAllocation(memAlloc_);
            DevConfig.SetMemoryAllocation(memAlloc_);
        }
        #endregion Instance-Properties

        #region Methodes for reading device (objectic data action interface)

        public override void Fill( DataItemsSet dataItems_)
        {
            // The as-cast gives null for any other set type, which leads to the warning and an
            // early return with nothing added.
            var waterDataItems = dataItems_ as DeviceDataItemsWater;
            if (waterDataItems == null)
            {
                _log.WarnFormat("DataItemsSet '{0}' ist nicht für water-Geräte!", dataItems_.Name);
                return;
            }

            FillWithDeviceIdentification(waterDataItems, waterDataItems.CategoryDeviceIdentification);
            // Runs after identification has been added, so the update covers the new items.
            waterDataItems.UpdateItems();
        }

        #endregion Methodes for reading device (objectic data action interface)

        #region Fields
        private static readonly Api.Logging.ILogger _log = Api.Logging.LoggerFactory.Inst.GetLogger(typeof(DataGeneratorWaterReadIdent));
        #endregion Fields
    }

    #region DataGeneratorWaterReadParamData

    internal class DataGeneratorWaterReadParamData : DataGeneratorWaterReadAll
    {
        /// <summary>
        /// Decides whether Fill ends with UpdateItems; when it is false the items are added but not
        /// updated.
        /// </summary>
        private readonly bool _updTypeAttrs;

        #region ctors

        public DataGeneratorWaterReadParamData(DeviceMemory deviceMemory_, MbusValuesMap valuesMap_, bool updTypeAttrs_) : 
            base(deviceMemory_, valuesMap_)
        {
            _updTypeAttrs = updTypeAttrs_;
        }
        #endregion ctors

        #region Methodes for reading device (objectic data action interface)

        public override void Fill( DataItemsSet dataItems_)
        {
            // Creates the allocation only when none is set yet, so an allocation set earlier is
            // kept.
            if (DevMemory.MemoryAllocation == null)
            {
                MemoryAllocation memAlloc = null;
                memAlloc = base.DevMemory.CreateMemoryAllocation(DevConfig);
                SetMemoryAllocation(memAlloc);
            }

            var waterDataItems = dataItems_ as DeviceDataItemsWater;
            if (waterDataItems == null)
            {
                _log.WarnFormat("DataItemsSet '{0}' ist nicht für water-Geräte!", dataItems_.Name);
                return;
            }

            // Called before any fill step, so every fill below runs after it.
            MustReadDatas();

            FillWithParameterizedCommonValues(waterDataItems, waterDataItems.CategoryCommon);

            FillWaterCutoffDateW(waterDataItems, waterDataItems.CategoryMeterReadingsValues); 

            // The radio-settings fill receives HasRadio as a flag, while the walk-by IW info below
            // is added only when HasRadio is true.
            FillWithParameterizedRadioSettings(waterDataItems, waterDataItems.CategoryRadioSettings, DevConfig.HasRadio);

            FillWalkbyDayCountIR(waterDataItems, waterDataItems.CategoryWalkByInfo);

            if (DevConfig.HasRadio)
            {
                FillWithWalkbyInfoIW(waterDataItems, waterDataItems.CategoryWalkByInfo);
            }

            FillWithDeviceIdentification(waterDataItems, waterDataItems.CategoryDeviceIdentification);

            FillDiWithDeviceCurrentDate(waterDataItems, waterDataItems.CategoryDeviceInformation, false);

            FillWithDeviceSecurity(waterDataItems, waterDataItems.CategoryDeviceInformation);

            FillSpecialFieldsForStandardParam(waterDataItems, waterDataItems.CategoryCommon);

            if (_updTypeAttrs)
                waterDataItems.UpdateItems();
        }
        #endregion Methodes for reading device (objectic data action interface)

        #region Fill water specific fields

        /// <summary>
        /// Virtual so a subclass can change the common values; the base order is customer location,
        /// display loop, then leakage.
        /// </summary>
        protected virtual void FillWithParameterizedCommonValues(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            base.FillCustomerLocationW(dataItemsSet_, category_);
            FillDisplayLoop(dataItemsSet_, category_);
            FillLeakage(dataItemsSet_, category_);
        }
        #endregion

        #region Fill and Updating water specific fields
        /// <summary>
        /// Always adds one cutoff item. If GetActualCutoffDate returns null or any value that is
        /// not MbusValueDateTimeBase, the item gets today's date with valid false; otherwise it
        /// takes the device's date and validity flag.
        /// </summary>
        private void FillWaterCutoffDateW(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            var date = new TaldetecDateOnly(DateTime.Today);
            var valid = false;

            var mbusValue = GetActualCutoffDate();

            var mbusValueDateTime = (mbusValue as ValuesDateTime.MbusValueDateTimeBase);
            if (mbusValueDateTime != null)
            {
                date = new TaldetecDateOnly(mbusValueDateTime.ValueDateTime);
                valid = mbusValueDateTime.Valid;
            }

            var dataItem = new DataItemWaterCutoffDateW(dataItemsSet_.ItemCollection, date, valid, category_);
            dataItemsSet_.Add(dataItem);
        }
        #endregion

        #region Special Wb transmit periods

        // ReSharper disable once InconsistentNaming
        private void FillSpecialFieldsForStandardParam(DeviceDataItemsWater dataItemsSet_, DataItemCategory category_)
        {
            // Wb-Transmit-Period for Oms-Wb-device
            if (IsOmsDev)
            {
                // Only OMS devices get this item; a value that is not MbusValueRamInteger,
                // including null, becomes 0 with valid false.
                var dataValue = GetOmsWbAverageTransmitPeriod();
                var mbusValXX = dataValue as ValuesRam.MbusValueRamInteger;
                var realValid = false;
                var newVal = 0;
                if (mbusValXX != null)
                {
                    newVal = (int)mbusValXX.DataValue;
                    realValid = mbusValXX.Valid;
                }
                var omsWbDataItem = new DataItemOmsWbAverageTransmitPeriodIW(
                    dataItemsSet_.ItemCollection, newVal, realValid, category_);
                dataItemsSet_.Add(omsWbDataItem);
            }

            // Common Wb-Transmit-Period 
            if (DevMemory.NameMapper.WbAverageTransmitPeriod(false, false) != null)
            {
                var dataValue = GetWbAverageTransmitPeriod();
                var mbusValXX = dataValue as ValuesRam.MbusValueRamInteger;
                var realValid = false;
                var newVal = 0;
                if (mbusValXX != null)
                {
                    newVal = (int)mbusValXX.DataValue;
                    realValid = mbusValXX.Valid;
                }
                var dataItem = new DataItemWbAverageTransmitPeriodIW(
                    dataItemsSet_.ItemCollection, newVal, realValid, category_);
                dataItemsSet_.Add(dataItem);
            }
        }
        #endregion
        #region Fields
        /// <summary>
        /// Separate from the ident class's logger, so warnings from this class carry its own type.
        /// </summary>
        private static readonly Api.Logging.ILogger _log = Api.Logging.LoggerFactory.Inst.GetLogger(typeof(DataGeneratorWaterReadParamData));
        #endregion Fields
    }
    #endregion
}
