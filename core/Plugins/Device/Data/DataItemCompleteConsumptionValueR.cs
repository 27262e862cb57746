/*
 * Defines a read-only consumption value keyed to AbsoluteConsumptionValue. It passes the value,
 * decimal places and maximum value to DataItemHCA and returns fixed text for its name and
 * description.
 */
namespace Taldetec.Plugins.Device.Data
{
    using System;
    using System.ComponentModel;
    using Taldetec.Api.Data;
    using Taldetec.Api.Data.DataItems;

    [Serializable]
    [ReadOnly(true)]
    public class DataItemCompleteConsumptionValueR : DataItemHCA
	{
		private DataItemCompleteConsumptionValueR() :
			this(	null,
					0,
					false,
					0, 0, 
					null)
		{
		}

		/// <summary>
		/// The base constructor takes the category before decimalPlaces_ and maxValue_, the reverse
		/// of this constructor's parameter order.
		/// </summary>
		public DataItemCompleteConsumptionValueR(DataItemCollection itemCollection_, double value_, bool isValid_, int decimalPlaces_, uint maxValue_, DataItemCategory category_) :
			base(	itemCollection_,
					EDataItem.AbsoluteConsumptionValue,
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
			get {return "Complete Consumption Value";}
		}
	}
}
