/*
 * Validates the summer suppression setting and the summer/winter analysis bit between a source and
 * a target data set, and vets single requested changes to these bits. CheckSummerWinter runs three
 * steps in order and stops at the first error. The first two steps fetch the bits through out and
 * ref parameters, and the third step compares them. It relies on the first two having returned
 * Undefined, which guarantees all four bits are non-null. IsAllowedSummerWinter handles one
 * requested item. It predicts whether analysis will be on, using the same
 * pending-source-else-target rule as the sensor checks.
 */
using System;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Plugins.Device.Actions.CheckDataCompatibility;
using Taldetec.Plugins.Device.caloric.Data;
using Taldetec.Plugins.Device.caloric.Data.DataItemBitsAlgorithmSettings;
using Taldetec.Plugins.Device.caloric.Data.DataItemBitsDeviceConfiguration;
using Taldetec.Plugins.Device.caloric.Data.DataItemDeviceConfiguration;

namespace Taldetec.Plugins.Device.caloric.Actions.CheckDataCompatibility.Checkers
{
    public static class SummerWinterChecker
    {
        /// <summary>
        /// A null set throws. A missing algorithm-settings item in either set is not treated as an
        /// error and returns Undefined at once.
        /// </summary>
        public static ECheckDataCompatibilityErrors CheckSummerWinter(DataItemsSet itemsSrc_, DataItemsSet itemsTarget_)
        {
            if (itemsSrc_ == null) throw new ArgumentNullException(nameof(itemsSrc_));
            if (itemsTarget_ == null) throw new ArgumentNullException(nameof(itemsTarget_));

            var settingSrc = itemsSrc_.GetSetAlgorithm() as DataItemAlgorithmSettingsBase;
            var settingTarget = itemsTarget_.GetSetAlgorithm() as DataItemAlgorithmSettingsBase;
            if (settingSrc == null || settingTarget == null)
            {
                return ECheckDataCompatibilityErrors.Undefined;
            }

            var res = ECheckDataCompatibilityErrors.Undefined;

            DataItemBitAsSummerSuppressionAllowedR bitSummerSuppresAllowedR_src;
            DataItemBitAsSummerSuppressionAllowedR bitSummerSuppresAllowedR_target;
            res = DoCheckSummerSuppression(settingSrc, settingTarget, out bitSummerSuppresAllowedR_src, out bitSummerSuppresAllowedR_target);

            // Both are initialized to null because they are passed by ref. If a device
            // configuration is missing they stay null, and the next step detects that.
            DataItemBitOnOff dataItemBitAnalyseSummerWinterSource = null;
            DataItemBitOnOff dataItemBitAnalyseSummerWinterTarget = null;
            if (res == ECheckDataCompatibilityErrors.Undefined)
            {
                res = DoCheckForSummerWinterAnalyseBit(itemsSrc_, itemsTarget_, ref dataItemBitAnalyseSummerWinterSource, ref dataItemBitAnalyseSummerWinterTarget);
            }
            if (res == ECheckDataCompatibilityErrors.Undefined)
            {
                res = DoCheckDataCompatibility(bitSummerSuppresAllowedR_src, bitSummerSuppresAllowedR_target, dataItemBitAnalyseSummerWinterSource, dataItemBitAnalyseSummerWinterTarget);
            }
            return res;
        }

        /// <summary>
        /// Looks up the summer-suppression-allowed bit in each set's algorithm settings and returns
        /// both to the caller. MissingSummerSuppressionBit is returned if either is absent.
        /// </summary>
        private static ECheckDataCompatibilityErrors DoCheckSummerSuppression(
            DataItemAlgorithmSettingsBase algSetSrc,
            DataItemAlgorithmSettingsBase algSetTarget,
            out DataItemBitAsSummerSuppressionAllowedR summerSupprAllowedSrc_,
            out DataItemBitAsSummerSuppressionAllowedR summerSupprAllowedTarget_)
        {
            var res = ECheckDataCompatibilityErrors.Undefined;

            summerSupprAllowedSrc_ =
                algSetSrc.Find(
                    EDataItem.BitAsSummerSuppressionAllowedR)
                        as DataItemBitAsSummerSuppressionAllowedR;

            summerSupprAllowedTarget_ =
                algSetTarget.Find(
                    EDataItem.BitAsSummerSuppressionAllowedR)
                        as DataItemBitAsSummerSuppressionAllowedR;

            if (summerSupprAllowedSrc_ == null || summerSupprAllowedTarget_ == null)
            {
                res = ECheckDataCompatibilityErrors.MissingSummerSuppressionBit;
            }
            return res;
        }

        /// <summary>
        /// Reads the analysis bit from each set's caloric device configuration. If either
        /// configuration or either bit is absent, the ref values stay null or partly set, and
        /// MissingSummerWinterAnalyseBit is returned.
        /// </summary>
        private static ECheckDataCompatibilityErrors DoCheckForSummerWinterAnalyseBit(
            DataItemsSet itemsSrc_,
            DataItemsSet itemsTarget_,
            ref DataItemBitOnOff summerWinterAnalyseBitSource_,
            ref DataItemBitOnOff summerWinterAnalyseBitTarget_)
        {
            var res = ECheckDataCompatibilityErrors.Undefined;

            var devConfigSrc = itemsSrc_.GetDeviceConfig() as DataItemCaloricDeviceConfigurationBase;
            var devConfigTarget = itemsTarget_.GetDeviceConfig() as DataItemCaloricDeviceConfigurationBase;
            if (devConfigSrc != null && devConfigTarget != null)
            {
                summerWinterAnalyseBitSource_ = devConfigSrc.Find(EDataItem.BitDcSummerWinterAnalyse) as DataItemBitOnOff;
                summerWinterAnalyseBitTarget_ = devConfigTarget.Find(EDataItem.BitDcSummerWinterAnalyse) as DataItemBitOnOff;
            }
            if (summerWinterAnalyseBitSource_ == null || summerWinterAnalyseBitTarget_ == null)
            {
                res = ECheckDataCompatibilityErrors.MissingSummerWinterAnalyseBit;
            }
            return res;
        }

        /// <summary>
        /// All four arguments must be non-null, because IsSet is read without checks.
        /// CheckSummerWinter ensures this by calling this method only after the previous steps
        /// pass.
        /// </summary>
        private static ECheckDataCompatibilityErrors DoCheckDataCompatibility(
            DataItemBitAsSummerSuppressionAllowedR summerSupprAllowedSrc_,
            DataItemBitAsSummerSuppressionAllowedR summerSupprAllowedTarget_,
            DataItemBitOnOff summerWinterAnalyseBitSource_,
            DataItemBitOnOff summerWinterAnalyseBitTarget_)
        {
            var res = ECheckDataCompatibilityErrors.Undefined;

            // Different suppression permissions between source and target are rejected before the
            // analysis bits are examined.
            if (summerSupprAllowedSrc_.IsSet != summerSupprAllowedTarget_.IsSet)
            {
                res = ECheckDataCompatibilityErrors.SummerSuppressionWithoutSummerWinter;
            }
            else if ((!summerSupprAllowedSrc_.IsSet && summerWinterAnalyseBitSource_.IsSet) ||
                     (!summerSupprAllowedTarget_.IsSet && summerWinterAnalyseBitTarget_.IsSet))
            {
                res = ECheckDataCompatibilityErrors.NotAllowedSummerWinter;
            }
            else if (summerSupprAllowedSrc_.IsSet && summerWinterAnalyseBitSource_.IsSet && !summerSupprAllowedTarget_.IsSet && !summerWinterAnalyseBitTarget_.IsSet)
            {
                res = ECheckDataCompatibilityErrors.SummerWinterWithoutSummerSuppression;
            }
            return res;
        }

        /// <summary>
        /// The analysis bit is checked against the target's suppression permission only when
        /// analysis is predicted to be enabled. The heating weekday bits are accepted without a
        /// check. Any other id throws ArgumentOutOfRangeException.
        /// </summary>
        public static ECheckDataCompatibilityErrors IsAllowedSummerWinter(DataItem wishValue_, DataItemsSet itemsSrc_, DataItemsSet itemsTarget_)
        {
            var checkResult = ECheckDataCompatibilityErrors.Undefined;
            var eDataItem = (EDataItem)Enum.ToObject(typeof(EDataItem), wishValue_.Id);
            switch (eDataItem)
            {
                case EDataItem.BitDcSummerWinterAnalyse:
                    if (WillbeSummerWinterEnabled(itemsSrc_, itemsTarget_))
                    {
                        if (!IsSummerSuppressionAllowed(itemsTarget_))
                        {
                            checkResult = ECheckDataCompatibilityErrors.SummerWinterAnalyseWithoutSummerSuppression;
                        }
                    }
                    break;
                case EDataItem.BitDcHeatingMon:
                case EDataItem.BitDcHeatingTue:
                case EDataItem.BitDcHeatingWed:
                case EDataItem.BitDcHeatingThu:
                case EDataItem.BitDcHeatingFri:
                case EDataItem.BitDcHeatingSat:
                case EDataItem.BitDcHeatingSun:
                case EDataItem.BitDcHeatingMonModbus:
                case EDataItem.BitDcHeatingTueModbus:
                case EDataItem.BitDcHeatingWedModbus:
                case EDataItem.BitDcHeatingThuModbus:
                case EDataItem.BitDcHeatingFriModbus:
                case EDataItem.BitDcHeatingSatModbus:
                case EDataItem.BitDcHeatingSunModbus:
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            return checkResult;
        }

        /// <summary>
        /// A Checked source item supplies the predicted state. Otherwise the target's current bit
        /// is used. If neither item exists, the result is false.
        /// </summary>
        private static bool WillbeSummerWinterEnabled(DataItemsSet itemsSrc_, DataItemsSet itemsTarget_)
        {
            bool isSummerWinterEnabled = false;

            if (itemsSrc_ == null)
                throw new ArgumentNullException(nameof(itemsSrc_));

            if (itemsTarget_ == null)
                throw new ArgumentNullException(nameof(itemsTarget_));

            var dataItemBitDcSummerWinterAnalyseWSrc =
                (DataItemBitDcSummerWinterAnalyseW) itemsSrc_.Find(EDataItem.BitDcSummerWinterAnalyse);

            var dataItemBitDcSummerWinterAnalyseWTarget =
                (DataItemBitDcSummerWinterAnalyseW) itemsTarget_.Find(EDataItem.BitDcSummerWinterAnalyse);

            if (dataItemBitDcSummerWinterAnalyseWSrc != null && dataItemBitDcSummerWinterAnalyseWSrc.Checked)
            {
                isSummerWinterEnabled = dataItemBitDcSummerWinterAnalyseWSrc.IsSet;
            }
            else if (dataItemBitDcSummerWinterAnalyseWTarget != null)
            {
                isSummerWinterEnabled = dataItemBitDcSummerWinterAnalyseWTarget.IsSet;
            }

            return isSummerWinterEnabled;
        }

        /// <summary>
        /// Looks up the permission item in the set and returns its IsSet value. If no item is
        /// found, the result is false. A null set throws.
        /// </summary>
        private static bool IsSummerSuppressionAllowed(DataItemsSet deviceData_)
        {
            var isAllowed = false;

            if (deviceData_ == null)
                throw new ArgumentNullException(nameof(deviceData_));

            var dataItemBitAsSummerSuppressionAllowedR =
                (DataItemBitAsSummerSuppressionAllowedR)deviceData_.Find(EDataItem.BitAsDualSensorAllowedR, EDataItem.BitAsSummerSuppressionAllowedR);
            if (dataItemBitAsSummerSuppressionAllowedR != null)
            {
                isAllowed = dataItemBitAsSummerSuppressionAllowedR.IsSet;
            }

            return isAllowed;
        }
    }
}
