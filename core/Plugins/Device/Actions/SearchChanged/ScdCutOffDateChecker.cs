/*
 * Decides whether a cut-off date still lies after the device's own date. Check first filters the
 * date to check: if it is null, invalid or empty, or not a fixed date, Check returns true without
 * comparing anything. When a device cut-off item is passed, the filter also sets the Checked flag
 * on the date to check, before the fixed-date test. Dates that pass go to DoCheck. DoCheck takes
 * the device date from the read map, trying DeviceDate and then ActualDate, and falls back to the
 * computer's date. It stores both dates in DeviceDate and CutOffDate and returns false when the
 * cut-off is on or before the device date.
 */
using System;
using System.Collections.Generic;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Logging;

namespace Taldetec.Plugins.Device.Actions.SearchChanged
{
    public class ScdCutOffDateChecker
    {
        private readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(ScdCutOffDateChecker));

        /// <summary>
        /// Set only by DoCheck, so after a Check that returned early these still hold the dates of
        /// the last full comparison, or their defaults.
        /// </summary>
        public DateTime DeviceDate { get; private set; } 
        public DateTime CutOffDate { get; private set; } 


        /// <summary>
        /// True means the cut-off needs no action: either it was filtered out or it is later than
        /// the device date; false only for a fixed cut-off on or before the device date.
        /// </summary>
        public bool Check(DataItemActualCutoffDateBase cutoffDateToCheck_, 
                          DataItemActualCutoffDateBase cutoffDateInDevice_,
                          Dictionary<EDataItem, DataItemValueBase> readMap_)
        {
            // A false from PrepareChecking means there is nothing to compare, and that counts as
            // passing.
            if (!PrepareChecking(cutoffDateToCheck_, cutoffDateInDevice_)) return true;

            var result = DoCheck(cutoffDateToCheck_, readMap_);
            return result;
        }

      
        private bool PrepareChecking(DataItemActualCutoffDateBase cutoffDateToCheck_, DataItemActualCutoffDateBase cutoffDateInDevice_)
        {
            if (!IsValidCutOffDate(cutoffDateToCheck_)) return false;

            // Without a device item the Checked flag is left as it was.
            if(cutoffDateInDevice_ != null)
            {
                SetCheckedFlagWithProperValue(cutoffDateToCheck_, cutoffDateInDevice_);
            } 

            // The Checked flag has already been set at this point even when the date turns out not
            // to be fixed.
            if(!IsFixedCutOffDateSet(cutoffDateToCheck_)) return false;
            return true;
        }

        private bool IsValidCutOffDate(DataItemActualCutoffDateBase dataItem_)
        {
            // The null test comes first so ItemValue is never read on a null item.
            return dataItem_ != null &&
                    dataItem_.ItemValue.Valid &&
                    !dataItem_.ItemValue.IsEmpty;
        }

        private void SetCheckedFlagWithProperValue(DataItemActualCutoffDateBase cutoffDateCheck_, DataItemActualCutoffDateBase cutoffDateDevice_)
        {
            // Checked ends up true only when the date to check differs from the one stored in the
            // device.
            if (cutoffDateCheck_.Equals(cutoffDateDevice_))
            {
                cutoffDateCheck_.Checked = false;
            }
            else
            {
                cutoffDateCheck_.Checked = true;
            }
        }

        private bool IsFixedCutOffDateSet(DataItemActualCutoffDateBase cutoffDateToCheck_)
        {
            // A special value, or any interval other than None, counts as not fixed; only plain
            // dates get their year, month and day read by GetCutOffDate.
            var cutOffDateIsFixed = !cutoffDateToCheck_.ItemValue.IsSpecialValue &&
                                     cutoffDateToCheck_.ItemValue.DateIntervals == TaldetecDateTime.EDateIntervals.None;
            return cutOffDateIsFixed;
        }

        private bool DoCheck(DataItemActualCutoffDateBase cutoffDateToCheck_, 
                             Dictionary<EDataItem, DataItemValueBase> readMap_)
        {
            var result = true;
            DateTime deviceDate = GetDeviceDate(readMap_);
            DateTime cutOffDate = GetCutOffDate(cutoffDateToCheck_);

            DeviceDate = deviceDate;
            CutOffDate = cutOffDate;

            // Equal dates count as expired: a cut-off on day 5 checked against a device date of
            // day 5 of the same month and year gives false.
            if (cutOffDate <= deviceDate)
            {
                result = false;
            }

            return result;
        }

        private DateTime GetDeviceDate(Dictionary<EDataItem, DataItemValueBase> readMap_)
        {
            // Used whenever no usable date item is found; the time of day is already zero here.
            var deviceDate = DateTime.Today;

            TaldetecDateTime deviceDateTime = null;
            var dataItem = GetDeviceDateDataItemFromReadMap(readMap_);
            if(dataItem != null)
            {
                deviceDateTime = GetDateFromDataItem(dataItem);
            }

            // Only year, month and day are kept, so both sides of the comparison are midnight
            // values.
            if (deviceDateTime != null && deviceDateTime.Valid && !deviceDateTime.IsEmpty)
            {
                deviceDate = new DateTime(deviceDateTime.Year, deviceDateTime.Month, deviceDateTime.Day);
            }
            else
            {
                _log.InfoFormat("Value for Device date ({0} or {1}) could not be found in target data --> checking CutOffDate against current computer date!", EDataItem.DeviceDate.ToString(), EDataItem.ActualDate.ToString());
            }
            return deviceDate;
        }

        private DataItemValueBase GetDeviceDateDataItemFromReadMap(Dictionary<EDataItem, DataItemValueBase> readMap_)
        {
            DataItemValueBase dataItem;
            // DeviceDate wins over ActualDate even when its item is not a date-time item; in that
            // case GetDateFromDataItem yields null and the computer date is used, and ActualDate
            // is not tried.
            if (readMap_.TryGetValue(EDataItem.DeviceDate, out dataItem))
            {
                return dataItem;
            }
            if (readMap_.TryGetValue(EDataItem.ActualDate, out dataItem))
            {
                return dataItem;
            }
            return null;
        }

        private TaldetecDateTime GetDateFromDataItem(DataItemValueBase dataItemValue_)
        {
            TaldetecDateTime dateTime = null;
            // Any other item type yields null, which GetDeviceDate treats like a missing item.
            if (dataItemValue_ is DataItemDateTime)
            {
                dateTime = ((DataItemDateTime) dataItemValue_).Value as TaldetecDateTime;
            }

            return dateTime;
        }

        private DateTime GetCutOffDate(DataItemActualCutoffDateBase cutoffDateCheckValuevArgs_)
        {
            int year = cutoffDateCheckValuevArgs_.ItemValue.Year;
            int month = cutoffDateCheckValuevArgs_.ItemValue.Month;
            int day = cutoffDateCheckValuevArgs_.ItemValue.Day;

            // The DateTime constructor throws ArgumentOutOfRangeException if the stored parts do
            // not form a real date, such as month 0 or day 31 in a 30-day month.
            var cutOffDate = new DateTime(year, month, day);
            return cutOffDate;
        }
    }
}
