/*
 * Defines a read-only consumption reading stored under mbusVolumeActual that can also create new
 * items of its own type. CreateNewDataItem parses a stored string into a MeterValue and copies its
 * value, decimal places, maximum and Undefined flag into a new instance on this item's collection.
 */
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;

namespace Taldetec.Plugins.Device.Data
{
    using System;
    using System.ComponentModel;

    [Serializable]
    [ReadOnly(true)]
    [CompareIgnore]
    public class DataItemConsumptionValueActualR : DataItemHCA, IDataCreator
    {
        /// <summary>
        /// Starts with a value of 0, zero decimal places, a maximum of 0, no collection or
        /// category, and Valid set to false.
        /// </summary>
        private DataItemConsumptionValueActualR() :
        this(null,
         0,
         false,
         0, 0,
         null)
        {
        }

        public DataItemConsumptionValueActualR(DataItemCollection itemCollection_, double value_, bool isValid_, int decimalPlaces_, uint maxValue_, DataItemCategory category_) :
        base(itemCollection_,
                EDataItem.mbusVolumeActual,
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
            get { return "Consumption Value Actual"; }
        }

        #region IDataCreator Members

        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            DataItem result = null;

            DbString sValue = dataParams_.ValueAsString;
            object tResult = ConvertFromString(sValue);

            // Because of the as cast, a failed parse and a result of another type both leave
            // result null, so the method returns null instead of throwing.
            var mVal = tResult as MeterValue;

            if (null != mVal)
            {
                result = new DataItemConsumptionValueActualR(ItemCollection, mVal.Value, dataParams_.Valid, mVal.DecimalPlaces, mVal.MaxValue, dataParams_.Category);
                // Undefined is set after construction because the constructor takes no such
                // parameter.
                result.Undefined = mVal.Undefined;
            }

            return result;
        }

        #endregion
    }
}
