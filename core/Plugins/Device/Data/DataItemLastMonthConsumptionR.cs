/*
 * A read-only HCA data item for the last month's consumption, keyed by
 * EDataItem.LastMonthConsumption. CreateNewDataItem expects the converter to return a MeterValue.
 * From it, the method takes the value, decimal places, maximum and undefined flag.
 */
using System;
using System.ComponentModel;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.MultiLang;
using Taldetec.Api.Common.Attributes;

namespace Taldetec.Plugins.Device.Data
{
	[Serializable]
	[ReadOnly(true)]
	[CompareIgnore]
	public class DataItemLastMonthConsumptionR : DataItemHCA, IDataCreator
	{
		private DataItemLastMonthConsumptionR ()
			: this(null,0.0,false,0,0, null)
		{ }

		public DataItemLastMonthConsumptionR (DataItemCollection itemCollection_, double value_, bool isValid_, int decimalPlaces_, uint maxValue_, DateTime empty_, DataItemCategory category_)
			: this (itemCollection_, value_, isValid_, decimalPlaces_, maxValue_, category_)
		{ }

		public DataItemLastMonthConsumptionR (DataItemCollection itemCollection_, double value_, bool isValid_, int decimalPlaces_, uint maxValue_, DataItemCategory category_)
			: base(itemCollection_, EDataItem.LastMonthConsumption, value_, isValid_, category_, decimalPlaces_, maxValue_)
		{
			SetUIState(EUiState.ReadOnly, true);
		}

		public override string TranslatedName
		{
			get
			{
                return base.Name;
			}
		}

		public override string Description
		{
			get
			{
                return "Last Month Consumption Value";
			}
		}

		public DataItem CreateNewDataItem (DataItemCreationParameters dataParams_)
		{
			DataItem retVal = null;
            var val = dataParams_.ValueAsString;
			var valuObj = this.ConvertFromString(val);
			var newVal = valuObj as MeterValue;
			// The as cast means any converter result that is not a MeterValue, null included,
			// yields no item rather than an exception.
			if (newVal != null)
			{
				retVal = new DataItemLastMonthConsumptionR(ItemCollection, newVal.Value, dataParams_.Valid, 
					newVal.DecimalPlaces, newVal.MaxValue, dataParams_.Category);
				// Copied after construction because no constructor takes the undefined flag.
				retVal.Undefined = newVal.Undefined;
			}
			return retVal;
		}
	}
}
