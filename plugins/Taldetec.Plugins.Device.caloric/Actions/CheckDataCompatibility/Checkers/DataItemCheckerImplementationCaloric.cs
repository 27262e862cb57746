using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Plugins.Device.Actions.CheckDataCompatibility;
using Taldetec.Plugins.Device.Actions.CheckDataCompatibility.Checkers;

namespace Taldetec.Plugins.Device.caloric.Actions.CheckDataCompatibility.Checkers
{
    /// <summary>
    /// Checks a wished value with the caloric rules: sensor items and the K20x factor against the
    /// algorithm, the dual-sensor bit against the sensor mode, the summer/winter bits against the
    /// summer suppression. All other items, and items not chosen for writing, take the common
    /// rules.
    /// </summary>
    public class DataItemCheckerImplementationCaloric : DataItemCheckerImplementation
    {
        #region methods

        public override ECheckDataCompatibilityErrors IsAllowedValue(DataItem wishValue_, DataItemsSet itemsSrc_, DataItemsSet itemsTarget_)
        {
            // As in the common rules, only the items chosen for writing are checked.
            if (wishValue_ == null || !wishValue_.Checked || wishValue_.ReadOnly)
            {
                return base.IsAllowedValue(wishValue_, itemsSrc_, itemsTarget_);
            }

            EDataItem id = wishValue_.Id;
            switch (id)
            {
                case EDataItem.SensorType:
                case EDataItem.SensorChinese:
                case EDataItem.SensorSingleDual:
                case EDataItem.Algorithm20x:
                    return AlgorithmChecker.IsAllowedWeightingFactor(wishValue_, itemsSrc_, itemsTarget_);

                case EDataItem.BitDcDualSensorModbus:
                    return SensorChecker.IsAllowedDualSensor(wishValue_, itemsSrc_, itemsTarget_);

                case EDataItem.BitDcSummerWinterAnalyse:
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
                    return SummerWinterChecker.IsAllowedSummerWinter(wishValue_, itemsSrc_, itemsTarget_);

                default:
                    return base.IsAllowedValue(wishValue_, itemsSrc_, itemsTarget_);
            }
        }

        #endregion
    }
}
