/*
 * Rewrites a cut-off date pair and the read map in place. The date to check keeps its month and
 * day but gets the fixed year 127, and is marked Checked. The device's stored cut-off item, when
 * one is given, becomes a special value. A new cut-off item holding an empty date set to a special
 * value is then stored in the caller's read map under DateActualSCDclutoffDate. The new item takes
 * its collection and category from the date to check.
 */
using System.Collections.Generic;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Plugins.Device.Data;

namespace Taldetec.Plugins.Device.Actions.SearchChanged
{
    public class ScdCutOffDateCorrector
    {
        public void Correct(DataItemActualCutoffDateBase cutoffDateToCheck_,
                            DataItemActualCutoffDateBase cutoffDateInDevice_,
                            Dictionary<EDataItem, DataItemValueBase> readMap_)
        {
            MakeCorrectionToCutOffDate(cutoffDateToCheck_, cutoffDateInDevice_, readMap_);
        }


        private void MakeCorrectionToCutOffDate(DataItemActualCutoffDateBase cutoffDateCheckValuevArgs_,
                                                DataItemActualCutoffDateBase cutoffDateDeviceValuevArgs_,
                                                Dictionary<EDataItem, DataItemValueBase> readMap_)
        {
            int month = cutoffDateCheckValuevArgs_.ItemValue.Month;
            int day = cutoffDateCheckValuevArgs_.ItemValue.Day;

            // Month and day are read before this call because SetDate overwrites the whole date.
            cutoffDateCheckValuevArgs_.ItemValue.SetDate(127, month, day);
            cutoffDateCheckValuevArgs_.Checked = true;

            if (cutoffDateDeviceValuevArgs_ != null)
            {
                cutoffDateDeviceValuevArgs_.ItemValue.SetSpecialValue();
            }

            // The value starts empty and is then switched to the special value, so the new map
            // entry carries no calendar date.
            TaldetecDateTime taldetecDateTime = TaldetecDateOnly.GetEmpty();
            taldetecDateTime.SetSpecialValue();

            DataItemActualCutoffDateR dataItem = new DataItemActualCutoffDateR(cutoffDateCheckValuevArgs_.ItemCollection, taldetecDateTime, true, cutoffDateCheckValuevArgs_.Category);

            // Replacing an existing entry keeps the key unique; Add alone would throw
            // ArgumentException on a key already present.
            if (readMap_.ContainsKey(EDataItem.DateActualSCDclutoffDate))
            {
                readMap_[EDataItem.DateActualSCDclutoffDate] = dataItem;
            }
            else
            {
                readMap_.Add(EDataItem.DateActualSCDclutoffDate, dataItem);
            }
        }
    }
}
