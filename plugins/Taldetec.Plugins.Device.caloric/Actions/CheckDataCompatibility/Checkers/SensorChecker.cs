/*
 * Decides whether the sensor-related settings in a source data set can be applied to a target data
 * set, and predicts the sensor mode and K20 factor that will result. CheckSensors requires the
 * far-sensor item in the algorithm control of both sets. It then checks that each set is plausible
 * on its own before comparing the two sets. The Willbe helpers treat a source item as the pending
 * value when it is checked or must be written, and otherwise fall back to the target item.
 * IsAllowedDualSensor combines those predictions with the dual-sensor permission bit and the K20
 * range limits.
 */
using System;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Data;
using Taldetec.Plugins.Device.Actions.CheckDataCompatibility;
using Taldetec.Plugins.Device.caloric.Data;
using Taldetec.Plugins.Device.caloric.Data.DataItemBitsAlgorithmControl;
using Taldetec.Plugins.Device.caloric.Data.DataItemBitsAlgorithmSettings;
using Taldetec.Plugins.Device.caloric.Data.DataItemBitsDeviceConfiguration;
using Taldetec.Plugins.Device.caloric.Data.DataItemDeviceConfiguration;

namespace Taldetec.Plugins.Device.caloric.Actions.CheckDataCompatibility.Checkers
{
    public static class SensorChecker
    {
        /// <summary>
        /// Returns Undefined when no problem is found. If the algorithm control is missing from
        /// either set, or the far-sensor item is missing from either control, the initial
        /// MissingAlgorithmControl is returned. The checks stop at the first failure: source
        /// plausibility, then target plausibility, then equal far-sensor items, then the
        /// dual-sensor comparison.
        /// </summary>
        public static ECheckDataCompatibilityErrors CheckSensors(DataItemsSet itemsSrc_, DataItemsSet itemsTarget_)
        {
            var res = ECheckDataCompatibilityErrors.MissingAlgorithmControl;
            var algorithmControlSrc = itemsSrc_.GetCtrlAlgorithm() as DataItemAlgorithmControlBase;
            var algorithmControlTarget = itemsTarget_.GetCtrlAlgorithm() as DataItemAlgorithmControlBase;
            if (algorithmControlTarget != null && algorithmControlSrc != null)
            {
                var bitAcFarSensorRSrc = algorithmControlSrc.Find(EDataItem.BitAcFarSensorRModbus) as DataItemBitAcFarSensorR;
                var bitAcFarSensorRTarget = algorithmControlTarget.Find(EDataItem.BitAcFarSensorRModbus) as DataItemBitAcFarSensorR;
                if (bitAcFarSensorRTarget != null && bitAcFarSensorRSrc != null)
                {
                    res = CheckPlausibleDualSensor(itemsSrc_);
                    if (res == ECheckDataCompatibilityErrors.Undefined)
                        res = CheckPlausibleDualSensor(itemsTarget_);
                    if (res == ECheckDataCompatibilityErrors.Undefined)
                    {
                        // Any difference in the far-sensor item between the two sets is rejected
                        // outright; only when they are equal is the dual-sensor mode compared.
                        if (bitAcFarSensorRSrc.Equals(bitAcFarSensorRTarget))
                        {
                            res = CheckDualSensor(itemsSrc_, itemsTarget_);
                        }
                        else
                        {
                            res = ECheckDataCompatibilityErrors.NotAllowedChangedSensorResolution;
                        }
                    }
                }
            }
            return res;
        }
        /// <summary>
        /// Checks one set on its own. It reports NotAllowedDualSensor only when the set selects
        /// DualSensor while its own dual-sensor-allowed bit is clear or absent. A set with no
        /// caloric device configuration, or with no dual-sensor item in it, yields
        /// MissingDeviceConfiguration.
        /// </summary>
        private static ECheckDataCompatibilityErrors CheckPlausibleDualSensor(DataItemsSet deviceData_)
        {
            var err = ECheckDataCompatibilityErrors.Undefined;
            var deviceConfig = deviceData_.GetDeviceConfig() as DataItemCaloricDeviceConfigurationBase;
            if (deviceConfig != null)
            {
                var dataItemDualSensor = deviceConfig.FindAnyOf(EDataItem.BitDcDualSensor, EDataItem.BitDcDualSensorModbus) as DataItemBitDcDualSensorBase;
                if (dataItemDualSensor != null)
                {
                    if (!IsDualSensorAllowed(deviceData_) && dataItemDualSensor.EnumValue.Equals(DataItemBitDcDualSensorBase.ESensorValue.DualSensor))
                    {
                        err = ECheckDataCompatibilityErrors.NotAllowedDualSensor;
                    }
                }
                else
                {
                    err = ECheckDataCompatibilityErrors.MissingDeviceConfiguration;
                }
            }
            else
            {
                err = ECheckDataCompatibilityErrors.MissingDeviceConfiguration;
            }
            return err;
        }
        /// <summary>
        /// Compares the dual-sensor mode of the two sets. Equal modes pass, and a change to
        /// SingleSensor in the source passes. Any other change passes only if the target permits
        /// dual sensors; otherwise it yields NotAllowedSingleSensor. If either configuration or
        /// either dual-sensor item is missing, the initial MissingDeviceConfiguration is returned.
        /// </summary>
        private static ECheckDataCompatibilityErrors CheckDualSensor(DataItemsSet itemsSrc_, DataItemsSet itemsTarget_)
        {
            var err = ECheckDataCompatibilityErrors.MissingDeviceConfiguration;
            var deviceConfigSrc = itemsSrc_.GetDeviceConfig() as DataItemCaloricDeviceConfigurationBase;
            var deviceConfigTarget = itemsTarget_.GetDeviceConfig() as DataItemCaloricDeviceConfigurationBase;
            if (deviceConfigSrc != null && deviceConfigTarget != null)
            {
                var dualSensorSrc = deviceConfigSrc.FindAnyOf(EDataItem.BitDcDualSensor, EDataItem.BitDcDualSensorModbus) as DataItemBitDcDualSensorBase;
                var dualSensorTarget = deviceConfigTarget.FindAnyOf(EDataItem.BitDcDualSensor, EDataItem.BitDcDualSensorModbus) as DataItemBitDcDualSensorBase;
                if (dualSensorSrc != null && dualSensorTarget != null)
                {
                    if (dualSensorSrc.EnumValue.Equals(dualSensorTarget.EnumValue))
                    {
                        err = ECheckDataCompatibilityErrors.Undefined;
                    }
                    else
                    {
                        if (dualSensorSrc.EnumValue.Equals(DataItemBitDcDualSensorBase.ESensorValue.SingleSensor))
                        {
                            err = ECheckDataCompatibilityErrors.Undefined;
                        }
                        else
                        {
                            bool isDualSensorAllowed = IsDualSensorAllowed(itemsTarget_);
                            if (isDualSensorAllowed)
                            {
                                err = ECheckDataCompatibilityErrors.Undefined;
                            }
                            else
                            {
                                err = ECheckDataCompatibilityErrors.NotAllowedSingleSensor;
                            }
                        }
                    }
                }
            }
            return err;
        }
        /// <summary>
        /// An absent permission item counts as not allowed. A null set throws instead of returning
        /// false.
        /// </summary>
        public static bool IsDualSensorAllowed(DataItemsSet deviceData_)
        {
            bool isAllowed = false;

            if (deviceData_ == null)
                throw new ArgumentNullException(nameof(deviceData_));

            var dataItemBitAsDualSensorAllowedR = (DataItemBitAsDualSensorAllowedR)deviceData_.Find(EDataItem.BitAsDualSensorAllowedR, EDataItem.BitAsDualSensorAllowedRModbus);
            if (dataItemBitAsDualSensorAllowedR != null)
            {
                isAllowed = dataItemBitAsDualSensorAllowedR.IsSet;
            }
            return isAllowed;
        }

        /// <summary>
        /// Predicts the dual-sensor state after writing. If the source item exists and is Checked,
        /// its IsSet wins, even when that is false. Otherwise the target item's current IsSet is
        /// used. If neither item exists, the result is false.
        /// </summary>
        public static bool WillbeDualSensor(DataItemsSet itemsSrc_, DataItemsSet itemsTarget_)
        {
            bool isDualSensorWillBe = false;

            if (itemsSrc_ == null)
                throw new ArgumentNullException(nameof(itemsSrc_));

            if (itemsTarget_ == null)
                throw new ArgumentNullException(nameof(itemsTarget_));

            var dataItemBitDcDualSensorBaseSrc = itemsSrc_.GetDualSensor() as DataItemBitDcDualSensorBase;
            var dataItemBitDcDualSensorBaseTarget = itemsTarget_.GetDualSensor() as DataItemBitDcDualSensorBase;

            if (dataItemBitDcDualSensorBaseSrc != null && dataItemBitDcDualSensorBaseSrc.Checked)
            {
                isDualSensorWillBe |= dataItemBitDcDualSensorBaseSrc.IsSet;
            }
            else if (dataItemBitDcDualSensorBaseTarget != null)
            {
                isDualSensorWillBe |= dataItemBitDcDualSensorBaseTarget.IsSet;
            }

            return isDualSensorWillBe;
        }

        /// <summary>
        /// Only the BitDcDualSensorModbus id is accepted; any other id throws
        /// ArgumentOutOfRangeException. For a predicted dual sensor, the target must allow it and
        /// K20 must lie in 0..999. For a single sensor, K20 must lie in 0..255. Example: K20 = 300
        /// passes with an allowed dual sensor but gives OutOfRangeSingleSensorK20 for a single
        /// sensor.
        /// </summary>
        public static ECheckDataCompatibilityErrors IsAllowedDualSensor(
                                                DataItem wishValue_,
                                                DataItemsSet itemsSrc_,
                                                DataItemsSet itemsTarget_)
        {
            var checkResult = ECheckDataCompatibilityErrors.Undefined;
            // The item's numeric Id is converted to the EDataItem value with that number so that
            // the switch can select on it.
            var eDataItem = (EDataItem)Enum.ToObject(typeof(EDataItem), wishValue_.Id);
            switch (eDataItem)
            {
                case EDataItem.BitDcDualSensorModbus:
                    // The K20 value is computed before the mode is known because both branches
                    // check it, each against its own upper limit.
                    int k20XTarget = WillbeK20XValue(itemsSrc_, itemsTarget_);
                    if (WillbeDualSensor(itemsSrc_, itemsTarget_))
                    {
                        if (!IsDualSensorAllowed(itemsTarget_))
                        {
                            checkResult = ECheckDataCompatibilityErrors.NotAllowedSingleSensor;
                        }
                        else
                        {
                            if (k20XTarget < 0 || k20XTarget > 999)
                            {
                                checkResult = ECheckDataCompatibilityErrors.OutOfRangeDualSensorK20;
                            }
                        }
                    }
                    else
                    {
                        if (k20XTarget < 0 || k20XTarget > 255)
                        {
                            checkResult = ECheckDataCompatibilityErrors.OutOfRangeSingleSensorK20;
                        }
                    }
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            return checkResult;
        }

        /// <summary>
        /// Uses the source K20 factor when it exists and must be written, otherwise the target's
        /// current value, otherwise 0. Example: source 120 flagged for writing and target 80 give
        /// 120; source 120 not flagged gives 80.
        /// </summary>
        public static int WillbeK20XValue(DataItemsSet itemsSrc_, DataItemsSet itemsTarget_)
        {
            var k20 = 0;

            if (itemsSrc_ == null)
                throw new ArgumentNullException(nameof(itemsSrc_));

            if (itemsTarget_ == null)
                throw new ArgumentNullException(nameof(itemsTarget_));

            var waterSrc = (DataItemWeightingFactorK20xBase)itemsSrc_.FindAnyOf(EDataItem.DI1287_WeightingFactorK20C, EDataItem.DI1287_WeightingFactorK20CModbus);
            var waterTarget = (DataItemWeightingFactorK20xBase)itemsTarget_.FindAnyOf(EDataItem.DI1287_WeightingFactorK20C, EDataItem.DI1287_WeightingFactorK20CModbus);
            if (waterSrc != null && waterSrc.MustBeWritten())
            {
                k20 = waterSrc.ItemValue;
            }
            else if (waterTarget != null)
            {
                k20 = waterTarget.ItemValue;
            }

            return k20;
        }

        /// <summary>
        /// Reports whether the far-sensor bit is set, and returns false when the item is absent.
        /// </summary>
        public static bool IsFarSensorPresent(DataItemsSet deviceData_)
        {
            var isAllowed = false;

            if (deviceData_ == null)
                throw new ArgumentNullException(nameof(deviceData_));

            var dataItemBitAsFarSensorPresentR =
                (DataItemBitAcFarSensorR)deviceData_.Find(
                    EDataItem.BitAcFarSensorR, EDataItem.BitAcFarSensorRModbus);

            if (dataItemBitAsFarSensorPresentR != null)
            {
                isAllowed = dataItemBitAsFarSensorPresentR.IsSet;
            }

            return isAllowed;
        }

        /// <summary>
        /// Follows the same source-then-target precedence as WillbeDualSensor but negates IsSet.
        /// When neither item exists it also returns false, so it is not simply the inverse of
        /// WillbeDualSensor.
        /// </summary>
        public static bool WillbeSingleSensor(DataItemsSet itemsSrc_, DataItemsSet itemsTarget_)
        {
            bool isSingleSensorWillBe = false;

            if (itemsSrc_ == null)
                throw new ArgumentNullException(nameof(itemsSrc_));

            if (itemsTarget_ == null)
                throw new ArgumentNullException(nameof(itemsTarget_));

            var dataItemBitDcDualSensorBaseSrc = itemsSrc_.GetDualSensor() as DataItemBitDcDualSensorBase;
            var dataItemBitDcDualSensorBaseTarget = itemsTarget_.GetDualSensor() as DataItemBitDcDualSensorBase;

            if (dataItemBitDcDualSensorBaseSrc != null && dataItemBitDcDualSensorBaseSrc.Checked)
            {
                isSingleSensorWillBe = !dataItemBitDcDualSensorBaseSrc.IsSet;
            }
            else if (dataItemBitDcDualSensorBaseTarget != null)
            {
                isSingleSensorWillBe = !dataItemBitDcDualSensorBaseTarget.IsSet;
            }

            return isSingleSensorWillBe;
        }
    }
}
