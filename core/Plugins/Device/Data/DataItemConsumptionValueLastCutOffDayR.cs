/*
 * Defines a read-only consumption value stored under ConsumptionValueAtLastMonthEnd, described as
 * the value at the last cut-off day. It follows the same pattern as the other HCA items:
 * CreateNewDataItem parses stored text into a MeterValue and builds a new instance from its value,
 * decimal places, maximum and Undefined flag.
 */
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;

namespace Taldetec.Plugins.Device.Data
{
    using System;
    using System.ComponentModel;

    [Serializable]
    [ReadOnly(true)]
    public class DataItemConsumptionValueLastCutOffDayR : DataItemHCA, IDataCreator
    {
        private DataItemConsumptionValueLastCutOffDayR() :
        this(null,
         0,
         false,
         0, 0,
         null)
        {
        }

        /// <summary>
        /// decimalPlaces_ and maxValue_ go to DataItemHCA after the category, and the key is fixed,
        /// so callers cannot choose another key.
        /// </summary>
        public DataItemConsumptionValueLastCutOffDayR(DataItemCollection itemCollection_, double value_, bool isValid_, int decimalPlaces_, uint maxValue_, DataItemCategory category_) :
        base(itemCollection_,
                EDataItem.ConsumptionValueAtLastMonthEnd,
                value_,
                isValid_,
                category_,
                decimalPlaces_,
                maxValue_)
        {
            SetUIState(EUiState.ReadOnly, true);
        }

        public override string TranslatedName
        {
            get { return base.Name; }
        }

        public override string Description
        {
            get { return "Consumption Value at Last Cut-Off Day"; }
        }

        #region IDataCreator Members

        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            DataItem result = null;

            DbString sValue = dataParams_.ValueAsString;
            object tResult = ConvertFromString(sValue);

            // A failed parse and a result that is not a MeterValue both become null here, and the
            // method returns null.
            var mVal = tResult as MeterValue;

            if (null != mVal)
            {
                result = new DataItemConsumptionValueLastCutOffDayR(ItemCollection, mVal.Value, dataParams_.Valid, mVal.DecimalPlaces, mVal.MaxValue, dataParams_.Category);
                // Copies the parsed Undefined flag, which the constructor cannot take.
                result.Undefined = mVal.Undefined;
            }

            return result;
        }

        #endregion
    }
}
