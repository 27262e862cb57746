/*
 * Static helpers for the radio settings flow. One method turns a walk-by hours item into device
 * start and stop hours in DataStorage. The others compare the radio system bits, or the monthly
 * walk-by bit, of the values read from the device against the values to be written.
 * RfConfigurationGenerator and WalkbyUpdater use these comparisons to decide whether day counts
 * and delay days must be reset or converted. Each comparison returns false when either side lacks
 * the item it looks for.
 */
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Mbus.ValuesRam;
using Taldetec.Data;
using Taldetec.Plugins.Device.Data;
using Taldetec.Plugins.Device.Data.DataItemRFConfiguration;

// ReSharper disable CheckNamespace
namespace Taldetec.Plugins.Device.Radio
// ReSharper restore CheckNamespace
{
    public class CommonRadio
    {
        #region constant
        /// <summary>
        /// Upper bound for walk-by delay days. WalkbyUpdater caps converted delay days to it, so 20
        /// days times 12 = 240 becomes 192.
        /// </summary>
        public const int MaxDelayDaysY = 192; 

        /// <summary>
        /// Computes start and stop hours from the item value and stores each in DataStorage only
        /// when IsHourValid accepts it, so an invalid start hour does not stop a valid stop hour
        /// from being stored. Returns the stored stop-hour value, or null when the item is null or
        /// the stop hour is invalid; the start hour is never returned.
        /// </summary>
        public static MbusValueRamInteger UpdateWalkByHours(DataItemWalkbyHoursW wbHours_, DataStorage dataStorage_)
        {
            if (wbHours_ is null)
                return null;

            MbusValueRamInteger mbusWbHoursStop = null;
            var startHourDevice = StartStopTimeCalculator.CaluculateDeviceStartTime(wbHours_.ItemValue);
            if (StartStopTimeCalculator.IsHourValid(startHourDevice))
                dataStorage_.SetWalkbyStartHour(new MbusValueRamInteger(startHourDevice));

            var stopHourDevice = StartStopTimeCalculator.CaluculateDeviceStopTime(wbHours_.ItemValue);
            if (StartStopTimeCalculator.IsHourValid(stopHourDevice))
            {
                mbusWbHoursStop = new MbusValueRamInteger(stopHourDevice);
                dataStorage_.SetWalkbyStopHour(mbusWbHoursStop);
            }

            return mbusWbHoursStop;
        }

        /// <summary>
        /// Takes the wanted radio system bits from the parent collection of diRfConfig_ and the
        /// current bits from readDeviceItems_. Reports true only when both exist and their C-mode
        /// flags differ, in either direction.
        /// </summary>
        public static bool CheckIfRadioModeHasChanged(DataItemCollection readDeviceItems_, DataItem diRfConfig_)
        {
            var hasChanged   = false;
            var dataItemsSet = diRfConfig_.Parent;

            var newValue = dataItemsSet.GetRFRadioSystemBitsValue() as DataItemBitsRFRadioSystem;
            if (newValue != null)
            {
                if (readDeviceItems_.GetRFRadioSystemBitsValue() is DataItemBitsRFRadioSystem oldValue)
                    hasChanged = oldValue.IsRadioModeC != newValue.IsRadioModeC;
            }

            return hasChanged;
        } // method

        /// <summary>
        /// Narrower form of CheckIfRadioModeHasChanged: true only for a change from non-C mode in
        /// the device to C mode in the wish set. A change from C mode back to non-C mode gives
        /// false.
        /// </summary>
        public static bool CheckIfRadioModeHasChangedS2C(DataItemCollection readDeviceItems_, DataItem diRfConfig_)
        {
            var newValueMode = false;

            var dataItemsSet = diRfConfig_.Parent;
            var newValue     = dataItemsSet.GetRFRadioSystemBitsValue() as DataItemBitsRFRadioSystem;
            if (newValue != null)
            {
                if (readDeviceItems_.GetRFRadioSystemBitsValue() is DataItemBitsRFRadioSystem oldValue)
                    newValueMode = !oldValue.IsRadioModeC && newValue.IsRadioModeC;
            }
            return newValueMode;
        } // method

        /// <summary>
        /// True only when both collections carry the monthly walk-by bit, the bit is clear in the
        /// device values and it is set in the values to be written. A missing bit on either side
        /// gives false.
        /// </summary>
        public static bool HasSwitchedFromYearlyToMonthly(DataItemCollection readDeviceItems_, DataItemCollection willBeCollection_)
        {
            var devMonthlooOld = readDeviceItems_.GetMonthlyWalkBy() as DataItemBitRFMonthlyWalkByMode;
            var devMonthlooNew = willBeCollection_.GetMonthlyWalkBy() as DataItemBitRFMonthlyWalkByMode;
            var hasSwitchedFromYearlyToMonthly = (devMonthlooOld != null
                                                     && !devMonthlooOld.IsSet
                                                     &&  devMonthlooNew != null
                                                     &&  devMonthlooNew.IsSet);
            return hasSwitchedFromYearlyToMonthly;
        } // HasSwitchedFromYearlyToMonthly

        /// <summary>
        /// Mirror of HasSwitchedFromYearlyToMonthly: the bit must be set in the device values and
        /// clear in the values to be written.
        /// </summary>
        public static bool HasSwitchedFromMonthlyToYearly(DataItemCollection readDeviceItems_, DataItemCollection willBeCollection_)
        {
            var devMonthlooOld = readDeviceItems_.GetMonthlyWalkBy() as DataItemBitRFMonthlyWalkByMode;
            var devMonthlooNew = willBeCollection_.GetMonthlyWalkBy() as DataItemBitRFMonthlyWalkByMode;
            var hasSwitchedFromMonthlyToYearly = (devMonthlooOld != null
                                                     &&  devMonthlooOld.IsSet
                                                     &&  devMonthlooNew != null
                                                     && !devMonthlooNew.IsSet);
            return hasSwitchedFromMonthlyToYearly;
        } // HasSwitchedFromMonthlyToYearly
        
        /// <summary>
        /// At most one of the two checks can be true for the same inputs, because they need
        /// opposite bit states.
        /// </summary>
        public static bool HasSwitchedFromYearlyToMonthlyOrViceVersa(DataItemCollection readDeviceItems_, DataItemCollection willBeCollection_)
        {
            return (HasSwitchedFromYearlyToMonthly(readDeviceItems_, willBeCollection_)
                ||  HasSwitchedFromMonthlyToYearly(readDeviceItems_, willBeCollection_));
        } // HasSwitchedFromYearlyToMonthlyOrViceVersa
        #endregion // methods
    } // class
} // namespace
