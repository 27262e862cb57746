/*
 * Turns edits to caloric configuration data items into M-Bus values and K-factor writes.
 * GenerateFromItem dispatches on the item id. Container items store their integer value in the
 * data storage under a fixed key. Individual configuration bits are checked against their
 * container and then regenerate through their owner by calling GenerateFromItem again. The
 * dual-sensor bit also writes KQ/KC factors when the WHE algorithm is active. During dispatch the
 * storage's MonitorList is set to the caller's resultList_ and put back afterwards. Read-side ids
 * return true with no value, and unknown ids return false.
 */
using System;
using System.Collections.Generic;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Mbus;
using Taldetec.Api.Mbus.ValuesRam;
using Taldetec.Api.Tools;
using Taldetec.Plugins.Common.Data;
using Taldetec.Plugins.Device.caloric.Data;
using Taldetec.Plugins.Device.caloric.Data.DataItemBitsDeviceConfiguration;
using Taldetec.Plugins.Device.caloric.Data.DataItemDeviceConfiguration;
using Taldetec.Plugins.Device.Data;

namespace Taldetec.Plugins.Device.caloric.WriteConvertors
{
    /// <summary>
    /// Holds no state of its own beyond the injected collaborators, so one instance can serve
    /// repeated calls.
    /// </summary>
    public class DeviceConfigurationGeneratorCaloric
    {
        #region Fields
        private readonly DataStorage _dataStorage;
        private readonly DeviceConfigurationCaloric _deviceConfiguration;
        /// <summary>
        /// Receives the KQ and KC factor writes made when the dual-sensor bit changes under the WHE
        /// algorithm.
        /// </summary>
        private readonly IWriteKValues _accessWriteKValues;
        /// <summary>
        /// Asked to refresh displayed K values only when a KC factor that must be written differs.
        /// </summary>
        private readonly IUpdateDisplayKValues _accessUpdateDisplayKValues;
        #endregion

        #region Init
        public DeviceConfigurationGeneratorCaloric(DataStorage dataStorage_, DeviceConfigurationCaloric deviceConfiguration_,
            IWriteKValues accessWriteKValues_, IUpdateDisplayKValues accessUpdateDisplayKValues_)
        {
            _dataStorage = dataStorage_;
            _deviceConfiguration = deviceConfiguration_;
            _accessWriteKValues = accessWriteKValues_;
            _accessUpdateDisplayKValues = accessUpdateDisplayKValues_;
        }
        #endregion
        #region Functions
        /// <summary>
        /// The edited item's Parent must be a DataItemsSet, which acts as the wish set;
        /// deviceItems_ holds the device's current items. A true result does not guarantee a value:
        /// mbusValue_ stays null for read ids, for the summer/winter bits, and for bits without an
        /// owner.
        /// </summary>
        public virtual bool GenerateFromItem(DataItemsSet deviceItems_, DataItem dataItemIn_, List<MbusValue> resultList_, out MbusValue mbusValue_)
        {
            mbusValue_ = null;
            if (dataItemIn_ == null)
            {
                throw new ArgumentNullException("dataItemIn_");
            }

            if (deviceItems_ == null)
            {
                throw new ArgumentNullException("deviceItems_");
            }

            // Collect data to generate
            var itemsForWrite = dataItemIn_.Parent as DataItemsSet;
            if (itemsForWrite == null)
            {
                // Thrown when the parent is missing or is not a DataItemsSet; the second argument
                // is the exception message.
                throw new ArgumentNullException("dataItemIn_", "itemsForWrite");
            }

            // Stacking for indirect generation
            List<MbusValue> itemMonitorList = _dataStorage.MonitorList;

            // Each call saves and restores the list, so nested calls through owners restore the
            // list their outer call installed.
            _dataStorage.MonitorList = resultList_;

            // Check generation value
            bool result = true;
            switch (dataItemIn_.Id)
            {
                // Read-side containers are accepted as handled but generate nothing.
                case CaloricDataItem.DeviceConfigurationRConfigurationBits:
                    break;
                case CaloricDataItem.DeviceConfigurationIwConfigurationBits:
                    GenerateDeviceConfigurationBitsContainer(dataItemIn_, out mbusValue_);
                    break;
                case CaloricDataItem.DeviceConfigurationBitDcALDualSensor:
                    // The dual-sensor bit gets K-factor handling before the same owner
                    // regeneration used for the other bits.
                    GenerateDualSensor(deviceItems_, dataItemIn_, itemsForWrite, resultList_, out mbusValue_);
                    break;
                case CaloricDataItem.DeviceConfigurationBitDcPressureCorrection:
                case CaloricDataItem.DeviceConfigurationBitDcOperatingResource:
                case CaloricDataItem.DeviceConfigurationBitDcABeta:
                case CaloricDataItem.DeviceConfigurationBitDcTimeToSwitch:
                case CaloricDataItem.DeviceConfigurationBitDcPulseRelation:
                case CaloricDataItem.DeviceConfigurationBitDcPulser:
                case CaloricDataItem.DeviceConfigurationBitDcResetVolume:
                case CaloricDataItem.DeviceConfigurationBitDcCutoffDate:
                case CaloricDataItem.DeviceConfigurationBitDcSummerWinterClockChange:
                case CaloricDataItem.DeviceConfigurationBitDcConfigurationMode:
                case CaloricDataItem.DeviceConfigurationBitDcFarSensor:
                    // These bits only validate against their container and then regenerate their
                    // owner, which produces the actual value.
                    HandleCommonDc(deviceItems_, dataItemIn_, resultList_, out mbusValue_);
                    break;

                case CaloricDataItem.SummerWinterAnalyseIwBitsContainer:
                    GenerateSummerWinterAnalyseBitsContainer(dataItemIn_, out mbusValue_);
                    break;

                case CaloricDataItem.SummerWinterAnalyseRBitsCoded:
                    break;
                case CaloricDataItem.SummerWinterAnalyseWBitsCoded:
                    GenerateSummerWinterAnalyseBitsCoded(dataItemIn_, out mbusValue_);
                    break;

                // Summer/winter bits are only checked for consistency; their container is
                // generated separately through its own id.
                case CaloricDataItem.DeviceConfigurationBitSwAImpulseValue:
                case CaloricDataItem.DeviceConfigurationBitSwABetaMin:
                case CaloricDataItem.DeviceConfigurationBitSwCO2EquivalentValue:
                case CaloricDataItem.DeviceConfigurationBitSwSWWarmWaterTemperature:
                case CaloricDataItem.DeviceConfigurationBitSwSWDeltaThetaExt:
                case CaloricDataItem.DeviceConfigurationBitSwSWTimeStart:
                case CaloricDataItem.DeviceConfigurationBitSwSWTimeStop:
                case CaloricDataItem.DeviceConfigurationBitSwSWFlowTemp:
                case CaloricDataItem.DeviceConfigurationBitSwChWH:
                case CaloricDataItem.DeviceConfigurationBitSwMeteringSW:
                case CaloricDataItem.DeviceConfigurationBitSwMeteringWH:
                case CaloricDataItem.DeviceConfigurationBitSwWHCutoffDate:
                    // This cast cannot fail, because the Parent was already confirmed to be a
                    // DataItemsSet above.
                    DataItemsSet container = (DataItemsSet)dataItemIn_.Parent;
                    Utils.CheckBitConsistents(dataItemIn_, container);
                    break;

                default:
                    // Unknown ids leave mbusValue_ null and report false to the caller.
                    result = false;
                    break;
            }

            _dataStorage.MonitorList = itemMonitorList;
            return result;
        }
        // DeviceConfiguration
        private void GenerateDeviceConfigurationBitsContainer(DataItem dataItemIn_, out MbusValue mbusValue_)
        {
            // Only a DataItemCaloricDeviceConfigurationIW yields a value; any other type under
            // this id leaves mbusValue_ null.
            mbusValue_ = null;
            var item = dataItemIn_ as DataItemCaloricDeviceConfigurationIW;
            if (item != null)
            {
                // CreateValue runs before ItemValue is read, so the stored integer is whatever
                // CreateValue leaves in the item.
                item.CreateValue();
                mbusValue_ = new MbusValueRamInteger(item.ItemValue);
                _dataStorage.SetValue("R_wDeviceConfiguration", mbusValue_, false);
            }
        }
        /// <summary>
        /// Order matters: consistency check first, then the WHE factor writes, then the owner
        /// regeneration. If the owner's id is the IW configuration container, the recursion lands
        /// in GenerateDeviceConfigurationBitsContainer.
        /// </summary>
        private void GenerateDualSensor(DataItemsSet deviceItems_, DataItem dataItemIn_, DataItemsSet wishItems_, List<MbusValue> resultList_, out MbusValue mbusValue_)
        {
            mbusValue_ = null;
            var container = (DataItemsSet)dataItemIn_.Parent;
            Utils.CheckBitConsistents(dataItemIn_, container);

            if (_deviceConfiguration.IsAlgorithmWHE)
            {
                GenerateDualSensor_WHE(deviceItems_, dataItemIn_, wishItems_);
            }

            // Finding container for write dual sensor
            DataItemValueBase owner = ((DataItemValueBase)dataItemIn_).Owner;
            if (owner == null)
            {
                // Without an owner, any K-factor writes already made stand, but no M-Bus value is
                // returned.
                return;
            }
            GenerateFromItem(deviceItems_, owner, resultList_, out mbusValue_);
        }
        /// <summary>
        /// Source is the dual-sensor bit currently on the device, target is the edited bit, and the
        /// weighting factor is taken from the wish set first.
        /// </summary>
        private void GenerateDualSensor_WHE(DataItemsSet deviceItems_, DataItem dataItemIn_, DataItemsSet wishItems_)
        {
            var dataItemSource = deviceItems_.FindAnyOf(CaloricDataItem.DeviceConfigurationBitDcWHDualSensor, CaloricDataItem.DeviceConfigurationBitDcALDualSensor) as DataItemBitDcDualSensorBase;
            var dataItemTarget = dataItemIn_ as DataItemBitDcDualSensorBase;
            var wfValue = wishItems_.FindAnyOf(EDataItem.WeightingFactorKccalCh, EDataItem.WeightingFactorKccalWh) as DataItemInteger;
            if (wfValue == null)
            {
                // Falls back to the device's own weighting factor when the edit does not include
                // one.
                wfValue = deviceItems_.FindAnyOf(EDataItem.WeightingFactorKccalCh, EDataItem.WeightingFactorKccalWh) as DataItemInteger;
            }

            // Write KQ-factor if possible
            if (dataItemTarget != null && wfValue != null)
            {
                // The KQ write pairs the integer weighting factor with whether the dual-sensor bit
                // is now set.
                _accessWriteKValues.WriteKqValue(wfValue.ItemValue, dataItemTarget.IsSet);
            }
            else
            {
                // Missing either value aborts the whole generation with an exception.
                throw new ArgumentNullException("deviceItems_", "Weighting factor KQ or dual sensor bit is not found");
            }

            // Write KC factor if it needs to be matched
            bool mustCopy = true;
            // KC is copied unconditionally only when a source exists, differs from the target, and
            // the target is not set. In the other cases (no source, equal values, or target set)
            // copying depends on IsFarSensorPresent.
            if (dataItemSource == null || dataItemTarget.ItemValue.Equals(dataItemSource.ItemValue)
                || dataItemTarget.IsSet) // Switch
            {
                mustCopy = _deviceConfiguration.IsFarSensorPresent;
            }
            if (mustCopy)
            {
                CopyKchfToKcXX(deviceItems_, wishItems_);
            }
        }
        /// <summary>
        /// The Kc2F factor and the KcChW/KcWhW factor are each taken from the wish set first, then
        /// from the device set.
        /// </summary>
        private void CopyKchfToKcXX(DataItemsSet deviceItems_, DataItemsSet wishItems_)
        {
            // Find WeightingFactorKc2F or WeightingFactorKchfW
            var dataItemKchf = wishItems_.Find(EDataItem.WeightingFactorKc2F) as DataItemDouble
                ?? deviceItems_.Find(EDataItem.WeightingFactorKc2F) as DataItemDouble;

            var dataItemKcXX = wishItems_.FindAnyOf(EDataItem.WeightingFactorKcChW, EDataItem.WeightingFactorKcWhW) as DataItemDouble
                ?? deviceItems_.FindAnyOf(EDataItem.WeightingFactorKcChW, EDataItem.WeightingFactorKcWhW) as DataItemDouble;
            if (dataItemKchf != null && dataItemKcXX != null)
            {
                // Any nonzero difference triggers a write; equal values write nothing.
                if (Math.Abs(dataItemKchf.ItemValue - dataItemKcXX.ItemValue) > 0)
                {
                    // The display refresh is conditional, but the KC write below happens whenever
                    // the values differ.
                    if (dataItemKchf.MustBeWritten() || dataItemKcXX.MustBeWritten())
                    {
                        _accessUpdateDisplayKValues.UpdateDisplayOfKValues(dataItemKchf);
                    }

                    // Scaled by 100 and truncated by the int cast, e.g. 1.257 gives 125.7 and then
                    // 125, sent as both KC arguments.
                    decimal value = (decimal)(dataItemKchf.ItemValue * 100);
                    _accessWriteKValues.WriteKcValue((int)value, (int)value);
                }
            }
            else
            {
                throw new ArgumentNullException("WeightingFactorKc2F or WeightingFactorKchfW is not found");
            }
        }

        // Rest device configuration
        private void HandleCommonDc(DataItemsSet deviceItems_, DataItem dataItemIn_, List<MbusValue> resultList_, out MbusValue mbusValue_)
        {
            // Same flow as the dual-sensor case without the K-factor writes: validate, then
            // regenerate through the owner if one exists.
            mbusValue_ = null;
            var container = (DataItemsSet)dataItemIn_.Parent;
            Utils.CheckBitConsistents(dataItemIn_, container);

            DataItemValueBase owner = ((DataItemValueBase)dataItemIn_).Owner;
            if (owner == null)
            {
                return;
            }
            GenerateFromItem(deviceItems_, owner, resultList_, out mbusValue_);
        }

        // Summer winter analyse
        private void GenerateSummerWinterAnalyseBitsContainer(DataItem dataItemIn_, out MbusValue mbusValue_)
        {
            // Only a DataItemSummerWinterAnalyseIW yields a value, computed by CreateValue before
            // ItemValue is read.
            mbusValue_ = null;
            var item = dataItemIn_ as DataItemSummerWinterAnalyseIW;
            if (item != null)
            {
                item.CreateValue();
                mbusValue_ = new MbusValueRamInteger(item.ItemValue);
                _dataStorage.SetValue("R_wSummerWinterAnalyse", mbusValue_, false);
            }
        }
        /// <summary>
        /// Unlike the container, this item's ItemValue is used directly with no CreateValue call,
        /// and it is stored under the same key as the container.
        /// </summary>
        private void GenerateSummerWinterAnalyseBitsCoded(DataItem dataItemIn_, out MbusValue mbusValue_)
        {
            mbusValue_ = null;
            var item = dataItemIn_ as DataItemSummerWinterAnalyseBitsCodedW;
            if (item != null)
            {
                mbusValue_ = new MbusValueRamInteger(item.ItemValue);
                _dataStorage.SetValue("R_wSummerWinterAnalyse", mbusValue_, false);
            }
        }
        #endregion
    }
}
