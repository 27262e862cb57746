/*
 * Fills a module-device data set with values taken from device memory and M-Bus values, building
 * on the read-all generator. On the first call for a device memory it creates the memory
 * allocation and picks a name mapper by module type, and later steps look up names through that
 * mapper. Fill then adds items category by category, choosing heat, water, AMS, MO, radio and OMS
 * specific items from the device flags. A constructor flag decides whether the set's item
 * attributes are updated at the end.
 */
using System;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Extensions;
using Taldetec.Api.Logging;
using Taldetec.Api.Mbus.ValuesDateTime;
using Taldetec.Api.Mbus;
using Taldetec.Api.Mbus.ValuesRam;
using Taldetec.Plugins.Device.Data;
using Taldetec.Plugins.Device.Memory;
using Taldetec.Plugins.Device.module.Data;
using EAlbatrosDataItem = Taldetec.Api.Data.DataItems.EDataItem;
using Taldetec.Plugins.Device.module.Memory;

namespace Taldetec.Plugins.Device.module.ReadConvertors
{
    internal class DataGeneratorModuleReadParamData : DataGeneratorModuleReadAll
    {
        private static readonly ILogger _log = LoggerFactory.Inst.GetLogger( typeof( DataGeneratorModuleReadParamData ) );

        /// <summary>
        /// When false, Fill ends without calling UpdateItems on the filled set.
        /// </summary>
        private readonly bool _updTypeAttrs;

        public DataGeneratorModuleReadParamData( DeviceMemory deviceMemory_, MbusValuesMap valuesMap_, bool updTypeAttrs_ ) : base( deviceMemory_, valuesMap_ )
        {
            _updTypeAttrs = updTypeAttrs_;
        }

        public override void Fill( DataItemsSet dataItems_ )
        {
            // The allocation and name mapper are created only while the memory has no allocation,
            // so repeated calls reuse them. If no module type flag matches, the existing name
            // mapper is kept.
            if( DevMemory.MemoryAllocation == null )
            {
                MemoryAllocation allocation = null;
                // The allocation is derived from the device configuration and passed to
                // SetMemoryAllocation before any value is read.
                allocation = DevMemory.CreateMemoryAllocation( DevConfig );
                SetMemoryAllocation( allocation );

                if( IsModuleHeat )
                {
                    DevMemory.NameMapper = new NameMapperModuleHeat( DevMemory );
                }
                else if( IsModuleWaterAMS )
                {
                    DevMemory.NameMapper = new NameMapperModuleWaterAMS( DevMemory );
                }
                else if( IsModuleWaterMO )
                {
                    DevMemory.NameMapper = new NameMapperModuleWaterMO( DevMemory );
                }
            }

            var dataItemsModuleSet = dataItems_ as DeviceDataItemsModule;

            // A set of another type only logs a warning and is left unfilled, although the
            // allocation step above has already run.
            if( dataItemsModuleSet == null )
            {
                _log.WarnFormat( "DataItemsSet '{0}' ist nicht für module-Geräte!", dataItems_.Name );

                return;
            }

            MustReadDatas();
            // The category layout is refreshed from the device's AlbatrosId before any items are
            // added.
            dataItemsModuleSet.UpdateCategoryModule( DevConfig.AlbatrosId as AlbatrosIdModule );

            FillWithDeviceIdentification( dataItemsModuleSet, dataItemsModuleSet.CategoryDeviceIdentification );

            if( IsModuleHeat )
            {
                AddChannelsInfo( dataItemsModuleSet );
            }

            FillWithParameterizedCommonValues( dataItemsModuleSet, dataItemsModuleSet.CategoryCommon );

            if( IsModuleWater )
            {
                FillModuleCutoffDateW( dataItemsModuleSet, dataItemsModuleSet.CategoryMeterReadingsValues );
            }

            // Radio settings are filled for every device, with the HasRadio flag passed on, while
            // the walk-by info item is added only when the device has radio.
            FillWithParameterizedRadioSettings( dataItemsModuleSet, dataItemsModuleSet.CategoryRadioSettings, DevConfig.HasRadio );
            FillWalkbyDayCountIR( dataItemsModuleSet, dataItemsModuleSet.CategoryWalkByInfo );

            if( DevConfig.HasRadio )
            {
                FillWithWalkbyInfoIW( dataItemsModuleSet, dataItemsModuleSet.CategoryWalkByInfo );
            }

            FillDiWithDeviceCurrentDate( dataItemsModuleSet, dataItemsModuleSet.CategoryDeviceInformation, false );
            FillWithDeviceSecurity( dataItemsModuleSet, dataItemsModuleSet.CategoryDeviceInformation );

            if( IsModuleWater )
            {
                // This runs after the device identification step. The serial number item copies an
                // identification number item only if one is already in the set.
                FillWithDataForWaterMeter( dataItemsModuleSet, dataItemsModuleSet.CategoryDataForModuleMeter );
            }

            FillSpecialFieldsForStandardParam( dataItemsModuleSet, dataItemsModuleSet.CategoryCommon );

            if( _updTypeAttrs )
            {
                dataItemsModuleSet.UpdateItems();
            }
        }

        /// <summary>
        /// Adds the three water-meter items in fixed order: serial number, medium, then meter
        /// reading.
        /// </summary>
        private void FillWithDataForWaterMeter( DeviceDataItemsModule dataItemsSet_, DataItemCategory category_ )
        {
            FillModuleWaterSerialNumber( dataItemsSet_, category_ );
            FillModuleWaterMedium( dataItemsSet_, category_ );
            FillModuleWaterMeterReading( dataItemsSet_, category_ );
        }

        // Serienummer des Wassergerätes Anzeige (IW)
        private static void FillModuleWaterSerialNumber( DeviceDataItemsModule dataItemsSet_, DataItemCategory category_ )
        {
            // These defaults are used when the set has no identification number item, giving
            // serial 0 marked invalid.
            int serialNumber = 0;
            bool isValid = false;

            DataItemIdentificationNumberBase serialNumberItem = 
                dataItemsSet_.Find<DataItemIdentificationNumberBase>( EAlbatrosDataItem.IdentificationNumber, false );

            if( serialNumberItem != null )
            {
                serialNumber = serialNumberItem.ItemValue;
                isValid = serialNumberItem.Valid;
            }

            var item = new DataItemModuleWaterSerialNumberW( dataItemsSet_.ItemCollection, serialNumber, isValid, category_ );
            dataItemsSet_.Add( item );
        }

        // Wasserzählerstand (W)
        private void FillModuleWaterMeterReading( DeviceDataItemsModule dataItemsSet_, DataItemCategory category_ )
        {
            bool isValid = false;
            double waterReading = 0;

            MbusValue val = GetCurrentConsumptionValue();

            if( val != null )
            {
                // The raw numeric value is divided by 1000, so a reading of 12345 becomes 12.345.
                // With no value, the item shows 0 and is invalid.
                waterReading = val.NumericValue / 1000.0;
                isValid = val.Valid;
            }

            var item = new DataItemModuleWaterWaterMeterReadingW( dataItemsSet_.ItemCollection, waterReading, isValid, category_ );
            dataItemsSet_.Add( item );
        }

        // Wassertyp (W)
        private void FillModuleWaterMedium( DeviceDataItemsModule dataItemsSet_, DataItemCategory category_ )
        {
            bool isValid = false;
            // Int32.MaxValue cast to EMedium serves as the no-medium marker and is the default
            // passed to GetEnumValue. The item is valid only when a different enum value came back
            // and the M-Bus value itself is valid.
            EMedium waterType = ( EMedium ) Int32.MaxValue;

            MbusValue val = GetMedium();

            if( val != null )
            {
                waterType = val.DataValue.GetEnumValue( ( EMedium ) Int32.MaxValue, true );

                if( waterType != ( EMedium ) Int32.MaxValue )
                {
                    isValid = val.Valid;
                }
            }

            DataItemModuleWaterMediumBase item = null;

            item = new DataItemModuleWaterWaterMediumW( dataItemsSet_.ItemCollection, waterType, isValid, category_ );

            dataItemsSet_.Add( item );
        }

        private void FillWithParameterizedCommonValues( DataItemsSet dataItemsSet_, DataItemCategory category_ )
        {
            FillCustomerLocationW( dataItemsSet_, category_ );

            // The leakage item is added only for AMS water modules, while the customer location
            // item is added for every module type.
            if( IsModuleWaterAMS )
            {
                FillLeakage( dataItemsSet_, category_ );
            }
        }

        /// Datum des letzten gültigen Abschaltversuches
        private void FillModuleCutoffDateW( DataItemsSet dataItemsSet_, DataItemCategory category_ )
        {
            // Today's date is the fallback. It stays, marked invalid, when the value is missing or
            // is not a date-time value.
            var cutoffDate = new TaldetecDateOnly( DateTime.Today, TaldetecDateTime.EPartsIncluded.DMY, TaldetecDateTime.EDateIntervals.None );
            bool isValid = false;

            MbusValue val = GetActualCutoffDate();
            MbusValueDateTimeBase valDateTime = val as MbusValueDateTimeBase;

            if( valDateTime != null )
            {
                cutoffDate = new TaldetecDateOnly( valDateTime.ValueDateTime );
                isValid = valDateTime.Valid;
            }

            var item = new DataItemModuleCutoffDateW( dataItemsSet_.ItemCollection, cutoffDate, isValid, category_ );
            dataItemsSet_.Add( item );
        }

        private void FillSpecialFieldsForStandardParam( DeviceDataItemsModule dataItemsSet_, DataItemCategory category_ )
        {
            MbusValue mbusVal = null;
            MbusValueRamInteger valInt32 = null;

            bool isValid = false;
            int generalValue32Signed = 0;

            // For OMS devices, MO water modules first get the OMS transmit period, and every OMS
            // device then gets the OMS walk-by average transmit period.
            if( IsOmsDev )
            {
                if( IsModuleWaterMO )
                {
                    mbusVal = GetOmsTransmitPeriode();

                    valInt32 = mbusVal as MbusValueRamInteger;
                    // The shared locals are reset before each item, so a missing value yields 0
                    // and invalid instead of carrying over the previous item's value.
                    isValid = false;
                    generalValue32Signed = 0;

                    if( valInt32 != null )
                    {
                        generalValue32Signed = ( int ) valInt32.DataValue;
                        isValid = valInt32.Valid;
                    }

                    var transmitPeriodeIWItem = new DataItemOmsTransmitPeriodeIW( dataItemsSet_.ItemCollection, generalValue32Signed, isValid
                        , category_ );
                    dataItemsSet_.Add( transmitPeriodeIWItem );
                }

                mbusVal = GetOmsWbAverageTransmitPeriod();

                valInt32 = mbusVal as MbusValueRamInteger;
                isValid = false;
                generalValue32Signed = 0;

                if( valInt32 != null )
                {
                    generalValue32Signed = ( int ) valInt32.DataValue;
                    isValid = valInt32.Valid;
                }

                var wbAverageTransmitPeriodIWItemOms = new DataItemOmsWbAverageTransmitPeriodIW( dataItemsSet_.ItemCollection
                    , generalValue32Signed, isValid, category_ );
                dataItemsSet_.Add( wbAverageTransmitPeriodIWItemOms );
            }

            // This item is added for any device type, but only when the name mapper returns a name
            // for the walk-by average transmit period. A null name skips it.
            string wbAverageTransmitPeriodNr = DevMemory.NameMapper.WbAverageTransmitPeriod( false, false );

            if( wbAverageTransmitPeriodNr != null )
            {
                mbusVal = GetWbAverageTransmitPeriod();

                valInt32 = mbusVal as MbusValueRamInteger;
                isValid = false;
                generalValue32Signed = 0;

                if( valInt32 != null )
                {
                    generalValue32Signed = ( int ) valInt32.DataValue;
                    isValid = valInt32.Valid;
                }
                var wbAverageTransmitPeriodIWItem = new DataItemWbAverageTransmitPeriodIW( dataItemsSet_.ItemCollection
                    , generalValue32Signed, isValid, category_ );
                dataItemsSet_.Add( wbAverageTransmitPeriodIWItem );
            }
        }
    }
}
