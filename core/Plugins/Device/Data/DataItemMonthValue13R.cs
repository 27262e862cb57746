/*
 * Defines a read-only month-value data item with id EDataItem.MonthValue13R, derived from
 * DataItemMonthValue and flagged Advanced. Its CreateNewMonthStatistic builds a new
 * DataItemMonthValue13R from a MeterValueMonth reading and this item's collection.
 */
namespace Taldetec.Plugins.Device.Data
{
    using Api.Data;
    using Api.Data.DataItems;
    using System;

    [Serializable]
    [System.ComponentModel.ReadOnly(true)]
    public class DataItemMonthValue13R : DataItemMonthValue
    {
        /// <summary>
        /// Only the id reaches the base here. Setting Advanced in both constructors keeps every
        /// instance in the same UI state.
        /// </summary>
        DataItemMonthValue13R()
            : base(EDataItem.MonthValue13R)
        {
            SetUIState(EUiState.Advanced, true);
        }

        public DataItemMonthValue13R(DataItemCollection itemCollection_, double value_, bool isValid_, int decimalPlaces_,
                                  uint maxValue_, DateTime date_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.MonthValue13R, value_, isValid_, decimalPlaces_, maxValue_, date_, category_)
        {
            SetUIState(EUiState.Advanced, true);
        }

        /// <summary>
        /// Returns null if meterValueMonth_ is null. Otherwise value, decimals, max value and date
        /// are taken from the reading, and validity and category from the creation parameters.
        /// </summary>
        protected override DataItem CreateNewMonthStatistic(DataItemCreationParameters dataParams_, MeterValueMonth meterValueMonth_)
        {
            DataItem result = null;

            if (meterValueMonth_ != null)
            {
                result = new DataItemMonthValue13R(ItemCollection, meterValueMonth_.Value, dataParams_.Valid, meterValueMonth_.DecimalPlaces,
                                                 meterValueMonth_.MaxValue, meterValueMonth_.DateTime, dataParams_.Category);
            }

            return result;
        }
    }
}
