/*
 * Turns M-Bus values and configuration bits of a caloric device into data items of a caloric item
 * set. Fill first makes sure a memory allocation exists and that the target set is a caloric one.
 * It then runs a fixed sequence of fill steps, each reading values or bits from the device
 * configuration and adding one or more items to a category. Missing or unreadable values are
 * replaced by defaults (-1, 0 or today), passed with a false flag. UpdateItems runs at the end
 * only when the constructor asked for it.
 */
using System;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Logging;
using Taldetec.Api.Mbus;
using Taldetec.Api.Mbus.ValuesDateTime;
using Taldetec.Api.Mbus.ValuesRam;
using Taldetec.Data;
using Taldetec.Plugins.Device.caloric.Data;
using Taldetec.Plugins.Device.caloric.Data.DataItemDeviceConfiguration;
using Taldetec.Plugins.Device.Data;
using Taldetec.Plugins.Device.DataW;
using Taldetec.Plugins.Device.Memory;

namespace Taldetec.Plugins.Device.caloric.ReadConvertors
{
    internal class DataGeneratorCaloricReadParamData : DataGeneratorCaloricReadAll
    {
        private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(DataGeneratorCaloricReadParamData));

        /// <summary>
        /// When false, Fill leaves out the final UpdateItems call on the set.
        /// </summary>
        private readonly bool _updTypeAttrs;

        public DataGeneratorCaloricReadParamData(DeviceMemory deviceMemory_, MbusValuesMap valuesMap_, 
            bool updTypeAttrs_) :
            base(deviceMemory_, valuesMap_)
        {
            _updTypeAttrs = updTypeAttrs_;
        }

        public override void Fill(DataItemsSet dataItems_)
        {
            // An allocation derived from the device configuration is created only when none is
            // set, so an allocation given earlier through SetMemoryAllocation is kept.
            if (DevMemory.MemoryAllocation == null)
            {
                MemoryAllocation memAlloc = DevMemory.CreateMemoryAllocation(_devConfig);
                SetMemoryAllocation(memAlloc);
            }

            // The type check comes after the allocation setup, so a non-caloric set still leaves
            // an allocation behind, but nothing is filled.
            DeviceDataItemsCaloric deviceDataItems = dataItems_ as DeviceDataItemsCaloric;
            if (deviceDataItems == null)
            {
                _log.WarnFormat("DataItemsSet '{0}' ist nicht für caloric-Geräte!", dataItems_.Name);
                return;
            }

            MustReadDatas();

            // Order matters here: FillCaloricDeviceConfigurationIW runs before
            // FillSummerWinterAnalyse, which only looks for a configuration container that is
            // already in the collection.
            FillWithAlgorithmSetting(deviceDataItems, deviceDataItems.CategoryDeviceIdentification);
            FillWithParameterizedCommon(deviceDataItems, deviceDataItems.CategoryCommon);
            FillWithParameterizedConsumptionValues(deviceDataItems, deviceDataItems.CategoryMeterReadingsValues);
            
            FillWithParameterizedHeatingDeviceValues(deviceDataItems, deviceDataItems.CategoryDeviceInformation);

            FillCaloricDeviceConfigurationIW(deviceDataItems, deviceDataItems.CategoryDeviceInformation);
            FillSummerWinterAnalyse(deviceDataItems, deviceDataItems.CategoryDeviceInformation);
            FillWithDeviceSecurity(deviceDataItems, deviceDataItems.CategoryDeviceInformation);
            // Radio settings are always filled, with HasRadio passed along. The
            // FillWithWalkbyInfoIW items are added only for devices with radio.
            FillWithParameterizedRadioSettings(deviceDataItems, deviceDataItems.CategoryRadioSettings, _devConfig.HasRadio);
            FillWalkbyDayCountIR(deviceDataItems, deviceDataItems.CategoryWalkByInfo);
            if (_devConfig.HasRadio)
            {
                FillWithWalkbyInfoIW(deviceDataItems, deviceDataItems.CategoryWalkByInfo);
            }
            FillWithDeviceIdentification(deviceDataItems, deviceDataItems.CategoryDeviceIdentification);
            FillDiWithDeviceCurrentDate(deviceDataItems, deviceDataItems.CategoryDeviceInformation, false);

            FillSpecialFieldsForStandardParam(deviceDataItems, deviceDataItems.CategoryCommon);

            if (_updTypeAttrs)
            {
                deviceDataItems.UpdateItems();
            }
        }

        /// <summary>
        /// Adds the algorithm settings item and then the algorithm control item to the given
        /// category.
        /// </summary>
        private void FillWithAlgorithmSetting(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            FillAlgorithmSettingsIR(dataItemsSet_, category_);
            FillAlgorithmControlIR(dataItemsSet_, category_);
        }

        private void FillAlgorithmSettingsIR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            // The flag passed on is the validity of the algorithm settings: true when they are
            // valid, false otherwise.
            bool isError = _devConfig.IsAlgSettingsValid;
            if (!_devConfig.IsAlgSettingsValid)
            {
                isError = false;
            }
            
            DataItemAlgorithmSettingsIR DI = new DataItemAlgorithmSettingsIR(dataItemsSet_.ItemCollection,
                _devConfig.AlgSettingsBits, isError, category_);

            dataItemsSet_.ItemCollection.Add(DI);
            // Children are created with no dependency table here, unlike the device configuration
            // item, which gets one.
            DI.ItemCollection.CreateChildren(null);
        }

        private void FillAlgorithmControlIR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            // Control bits are read only if they are not yet valid. The validity checked after
            // that read goes into the item, so bits that are still invalid give an item flagged
            // false.
            if (!_devConfig.IsAlgControlValid)
            {
                _devConfig.ReadAlgControl();
            }

            DataItemAlgorithmControlIR DI = new DataItemAlgorithmControlIR(dataItemsSet_.ItemCollection,
                _devConfig.AlgControlBits, _devConfig.IsAlgControlValid, category_);
            
            dataItemsSet_.ItemCollection.Add(DI);
            DI.ItemCollection.CreateChildren(null);
        }

        /// <summary>
        /// Overridable step for the common category; here it adds only the customer location item.
        /// </summary>
        protected virtual void FillWithParameterizedCommon(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            FillCustomerLocationW(dataItemsSet_, category_);
        }

        private void FillCaloricDeviceConfigurationIW(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            // Configuration bits are read on demand when not yet valid, and the item gets whatever
            // validity results.
            if (!_devConfig.IsDevConfigValid)
            {
                _devConfig.ReadDevConfig();
            }

            DataItemDependencies dataItemDependencies = new DataItemDependencies();

            // Dependency 1 becomes 1 only when the algorithm settings are valid and dual sensors
            // are allowed. For example, valid settings without dual sensor permission give 0, and
            // invalid settings give 0 whatever IsDualSensorAllowed says.
            int radioDevice = 0;

            if (_devConfig.IsAlgSettingsValid)
            {
                radioDevice = _devConfig.IsDualSensorAllowed ? 1 : 0;
            }

            dataItemDependencies.Add(1, radioDevice);

            DataItemCaloricDeviceConfigurationIW DI = new DataItemCaloricDeviceConfigurationIW(dataItemsSet_.ItemCollection,
                _devConfig.DevConfigBits, _devConfig.IsDevConfigValid, category_);
            // The table is stored on the set, replacing any earlier one, and the same table is
            // passed to CreateChildren so the children are built against it.
            dataItemsSet_.DataItemDependencies = dataItemDependencies;

            dataItemsSet_.ItemCollection.Add(DI);
            DI.ItemCollection.CreateChildren(dataItemDependencies);
        }

        private void FillWithParameterizedHeatingDeviceValues(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            // Algorithm 20X gets only the K20x factor, while WHE gets six items for the KCHF, KC
            // and KQ factors and their values. With neither algorithm, no heating device items are
            // added. 20X is checked first, so it takes precedence if both report true.
            if (_devConfig.IsAlgorithm20X)
            {
                FillWeightingFactorK20xW(dataItemsSet_, category_);
            }
            else if (_devConfig.IsAlgorithmWHE)
            {
                FillWeightingFactorKchfW(dataItemsSet_, category_);
                FillWeightingFactorKchfValueIR(dataItemsSet_, category_);
                FillWeightingFactorKc(dataItemsSet_, category_);
                FillWeightingFactorKcDivValueIR(dataItemsSet_, category_);
                FillWeightingFactorKqW(dataItemsSet_, category_);
                FillWeightingFactorKqValueIR(dataItemsSet_, category_);
            }
        }

        private void FillWeightingFactorKc(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            // Pattern shared by the factor fills: the value defaults to -1 and the flag to false.
            // When the M-Bus value exists, the flag takes its Valid state and the value its
            // DataValue cast to int.
            bool isError = false;
            int value = -1;
            MbusValue mbusValue = GetBCDBewertungsfaktorKC();
            if (mbusValue != null)
            {
                isError = mbusValue.Valid;
                value = (int)mbusValue.DataValue;
            }

            // A read-only item is added when a far sensor is present, or when there is neither a
            // far sensor nor dual sensor permission. The writable item appears only with no far
            // sensor and dual sensors allowed; for example, IsFarSensorPresent false and
            // IsDualSensorAllowed true give DataItemWeightingFactorKcW.
            if (_devConfig.IsFarSensorPresent)
            {
                DataItemWeightingFactorKcR DI = new DataItemWeightingFactorKcR(dataItemsSet_.ItemCollection, value, isError, category_);
                dataItemsSet_.ItemCollection.Add(DI);
            }
            else if (!_devConfig.IsFarSensorPresent && !_devConfig.IsDualSensorAllowed)
            {
                DataItemWeightingFactorKcR DI = new DataItemWeightingFactorKcR(dataItemsSet_.ItemCollection, value, isError, category_);
                dataItemsSet_.ItemCollection.Add(DI);
            }
            else
            {
                DataItemWeightingFactorKcW DI = new DataItemWeightingFactorKcW(dataItemsSet_.ItemCollection, value, isError, category_);
                dataItemsSet_.ItemCollection.Add(DI);
            }
        }

        private void FillWeightingFactorKcDivValueIR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            bool isError = false;
            int value = -1;
            MbusValue mbusValue = GetValue("R_wBewertungsfaktorKCdivKCHF");
            if (mbusValue != null)
            {
                isError = mbusValue.Valid;
                value = (int)mbusValue.DataValue;
            }

            DataItemWeightingFactorKcDivValueIR DI = new DataItemWeightingFactorKcDivValueIR(dataItemsSet_.ItemCollection, value, isError, category_);
            dataItemsSet_.ItemCollection.Add(DI);
        }

        private void FillWeightingFactorKqW(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            bool isError = false;
            int value = -1;
            MbusValue mbusValue = GetBCDBewertungsfaktorKQ();
            if (mbusValue != null)
            {
                isError = mbusValue.Valid;
                value = (int)mbusValue.DataValue;
            }

            DataItemWeightingFactorKqW DI = new DataItemWeightingFactorKqW(dataItemsSet_.ItemCollection, value, isError, category_);
            dataItemsSet_.ItemCollection.Add(DI);
        }

        private void FillWeightingFactorKqValueIR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            bool isError = false;
            int value = -1;
            // Uses the same source as the K20x factor, GetKValue, as a read-only item next to the
            // writable KQ item.
            MbusValue mbusValue = GetKValue();
            if (mbusValue != null)
            {
                isError = mbusValue.Valid;
                value = (int)mbusValue.DataValue;
            }

            DataItemWeightingFactorKqValueIR DI = new DataItemWeightingFactorKqValueIR(dataItemsSet_.ItemCollection, value, isError, category_);
            dataItemsSet_.ItemCollection.Add(DI);
        }

        private void FillWeightingFactorKchfValueIR(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            bool isError = false;
            int value = -1;
            MbusValue mbusValue = GetValue("R_wBewertungsfaktorKCHF");
            if (mbusValue != null)
            {
                isError = mbusValue.Valid;
                value = (int)mbusValue.DataValue;
            }

            DataItemWeightingFactorKchfValueIR DI = new DataItemWeightingFactorKchfValueIR(dataItemsSet_.ItemCollection, value, isError, category_);
            dataItemsSet_.ItemCollection.Add(DI);
        }

        private void FillWeightingFactorKchfW(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            bool isError = false;
            int value = -1;
            MbusValue mbusValue = GetBCDBewertungsfaktorKCHF();
            if (mbusValue != null)
            {
                isError = mbusValue.Valid;
                value = (int)mbusValue.DataValue;
            }

            // The raw value is scaled by 1/100, so 125 becomes 1.25, while a missing value passes
            // -1 / 100.0 = -0.01.
            DataItemWeightingFactorKchfW DI = new DataItemWeightingFactorKchfW(dataItemsSet_.ItemCollection, value / 100.0, isError, category_);
            dataItemsSet_.ItemCollection.Add(DI);
        }

        private void FillWeightingFactorK20xW(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            // Same -1 and false defaults as the other factor fills, here for the 20X algorithm
            // only.
            int factor = -1;
            bool isError = false;
            MbusValue mbusValue = GetKValue();
            if (mbusValue != null)
            {
                factor = (int)mbusValue.DataValue;
                isError = mbusValue.Valid;
            }

            DataItemWeightingFactorK20xW DI = new DataItemWeightingFactorK20xW(dataItemsSet_.ItemCollection, factor, isError, category_);
            dataItemsSet_.ItemCollection.Add(DI);
        }

        protected virtual void FillWithParameterizedConsumptionValues(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            // Defaults to today's date, flagged false, when the cutoff value is missing or is not
            // a date-time value.
            TaldetecDateOnly date = new TaldetecDateOnly(DateTime.Today, TaldetecDateTime.EPartsIncluded.DateOnly);
            bool isError = false;

            MbusValue mbusValue = GetActualCutoffDate();
            MbusValueDateTimeBase mbusValueDateTime = mbusValue as MbusValueDateTimeBase;
            if (mbusValueDateTime != null)
            {
                date = new TaldetecDateOnly(mbusValueDateTime.ValueDateTime);
                isError = mbusValueDateTime.Valid;
            }

            DataItemActualCutoffDateW DI = new DataItemActualCutoffDateW(dataItemsSet_.ItemCollection, date, isError, category_);
            dataItemsSet_.ItemCollection.Add(DI);
        }

        /// <summary>
        /// Overridable fill of a writable algorithm settings item. A null set adds nothing, and the
        /// flag is the validity of the settings.
        /// </summary>
        protected virtual void FillWithParameterizedData(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            if (dataItemsSet_ == null)
            {
                return;
            }

            bool isError = _devConfig.IsAlgSettingsValid;
            DataItemAlgorithmSettingsW DI = new DataItemAlgorithmSettingsW(dataItemsSet_.ItemCollection,
                _devConfig.AlgSettingsBits, isError, category_);
            dataItemsSet_.ItemCollection.Add(DI);
            DI.ItemCollection.CreateChildren(null);
        }

        private void FillSummerWinterAnalyse(DataItemsSet dataItemsSet_, DataItemCategory category_)
        {
            // Runs only when the set already holds a device configuration container whose
            // summer/winter bit is present and set; otherwise no item is added.
            DataItemContainerInteger DC = dataItemsSet_.ItemCollection.Find(EDataItem.CategoryDeviceConfiguration) as DataItemContainerInteger;
            if (DC == null)
            {
                return;
            }

            DataItemBitOnOff DB = DC.ItemCollection.Find(EDataItem.SummerWinterTimeOnOff) as DataItemBitOnOff;
            if (DB == null || !DB.IsSet)
            {
                return;
            }

            MbusValue selector = GetValue("R_wSummerWinterAnalyse");
            bool isError = false;
            int currentSelectorValue = 0;
            // The selector value is taken only when it is present and valid, and the flag becomes
            // true in that case. Otherwise both items get 0 and false.
            if (selector != null && selector.Valid)
            {
                currentSelectorValue = (int)selector.DataValue;
                isError = true;
            }

            DataItemSummerWinterAnalyseIW DI = new DataItemSummerWinterAnalyseIW(dataItemsSet_.ItemCollection, 
                currentSelectorValue, isError, category_);
            dataItemsSet_.ItemCollection.Add(DI);
            DI.ItemCollection.CreateChildren(null);

            // The same selector value and flag also feed a bit-coded writable item, for which no
            // children are created.
            DataItemSummerWinterAnalyseBitsCodedW DIC = new DataItemSummerWinterAnalyseBitsCodedW(dataItemsSet_.ItemCollection, 
                currentSelectorValue, isError, category_);
            dataItemsSet_.ItemCollection.Add(DIC);
        }

        private void FillSpecialFieldsForStandardParam(DeviceDataItemsCaloric dataItemsSet_, DataItemCategory category_)
        {
            // OMS devices get two items, the transmit period and the Wb average transmit period. A
            // value that is missing or is not an MbusValueRamInteger gives period 0 with a false
            // flag.
            if (IsOmsDev)
            {
                MbusValue mbusValue = GetOmsTransmitPeriode();
                MbusValueRamInteger mbusValueInteger = mbusValue as MbusValueRamInteger;
                bool isError = false;
                int periode = 0;
                if (mbusValueInteger != null)
                {
                    periode = (int)mbusValueInteger.DataValue;
                    isError = mbusValueInteger.Valid;
                }
                DataItemOmsTransmitPeriodeIW DI = new DataItemOmsTransmitPeriodeIW(dataItemsSet_.ItemCollection, periode, isError, category_);
                dataItemsSet_.ItemCollection.Add(DI);

                mbusValue = GetOmsWbAverageTransmitPeriod();
                mbusValueInteger = mbusValue as MbusValueRamInteger;
                isError = false;
                periode = 0;
                if (mbusValueInteger != null)
                {
                    periode = (int) mbusValueInteger.DataValue;
                    isError = mbusValueInteger.Valid;
                }
                DataItemOmsWbAverageTransmitPeriodIW DIav =
                    new DataItemOmsWbAverageTransmitPeriodIW(
                         dataItemsSet_.ItemCollection, periode, isError, category_);
                dataItemsSet_.ItemCollection.Add(DIav);
            }

            // Independently of the OMS check, the Wb average transmit period item is added
            // whenever the name mapper returns a variable name for it; a null name skips it.
            string varname = DevMemory.NameMapper.WbAverageTransmitPeriod(false, false);
            if (varname != null)
            {
                MbusValue mbusValue = GetWbAverageTransmitPeriod();
                MbusValueRamInteger mbusValueInteger = mbusValue as MbusValueRamInteger;
                bool isError = false;
                int periode = 0;
                if (mbusValueInteger != null)
                {
                    periode = (int)mbusValueInteger.DataValue;
                    isError = mbusValueInteger.Valid;
                }
                DataItemWbAverageTransmitPeriodIW DIav = new DataItemWbAverageTransmitPeriodIW(dataItemsSet_.ItemCollection, periode, isError, category_);
                dataItemsSet_.ItemCollection.Add(DIav);
            }
        }
    }
}
