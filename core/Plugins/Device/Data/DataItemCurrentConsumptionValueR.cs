/*
 * Defines a read-only consumption reading stored under mbusVolumeLatest with a factory method for
 * new instances. CreateNewDataItem parses stored text, treats any non-null result as a MeterValue,
 * and builds a new item on this item's collection from that value's number, decimal places and
 * maximum.
 */
namespace Taldetec.Plugins.Device.Data
{
	using System;
	using System.ComponentModel;
	using Taldetec.Api.Data;
	using Taldetec.Api.Data.DataItems;
	using Taldetec.Api.Tools;
    using Taldetec.Api.Data.Interfaces;

    [Serializable]
    [ReadOnly(true)]
    public class DataItemCurrentConsumptionValueR : DataItemHCA, IDataCreator
	{
		private DataItemCurrentConsumptionValueR() :
			this(	null,
					0,
					false,
					0, 0,
					null)
		{
		}

		/// <summary>
		/// The value, decimal places and maximum pass to DataItemHCA unchanged, together with the
		/// fixed key.
		/// </summary>
		public DataItemCurrentConsumptionValueR(DataItemCollection itemCollection_, double value_, bool isValid_, int decimalPlaces_, uint maxValue_, DataItemCategory category_) :
			base(	itemCollection_,
					EDataItem.mbusVolumeLatest,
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
			get {return base.Name;}
		}

		public override string Description
		{
			get {return "Current Consumption Value";}
		}

        #region IDataCreator Members

        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            DataItem result = null;

            DbString sValue = dataParams_.ValueAsString;
            object tResult = ConvertFromString(sValue);

            if (null != tResult)
            {
                // This is a direct cast, not an as cast, so a non-null result of another type
                // throws InvalidCastException instead of giving null. The parsed Undefined flag is
                // not carried into the new item.
                MeterValue mVal = (MeterValue)tResult;
                result = new DataItemCurrentConsumptionValueR(ItemCollection, mVal.Value, dataParams_.Valid, mVal.DecimalPlaces, mVal.MaxValue, dataParams_.Category);
            }

            return result;
        }

        #endregion
	}
}
