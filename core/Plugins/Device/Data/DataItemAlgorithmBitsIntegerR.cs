/*
 * Defines a read-only integer item keyed to AlgorithmBitsInteger that stores a number but exposes
 * it as text. The Value getter and ToString both map the stored number through AlgorithmConverter.
 * ItemValue reads the raw number straight from base.Value, so numeric and text views of the same
 * item stay separate.
 */
namespace Taldetec.Plugins.Device.Data
{
    using System;
    using System.ComponentModel;
    using Taldetec.Api.Data;
    using Taldetec.Api.Data.DataItems;
    using Taldetec.Api.Extensions;
    using Taldetec.Plugins.Device.Data.Converters;

    [Serializable]
    [ReadOnly(true)]
    [TypeConverter(typeof(AlgorithmConverter))]
    public class DataItemAlgorithmBitsIntegerR : DataItemInteger
	{
		private DataItemAlgorithmBitsIntegerR() :
			this(	null,
					0,
					false,
					null)
		{
		}

		public DataItemAlgorithmBitsIntegerR(DataItemCollection itemCollection_, int value_, bool isValid_, DataItemCategory category_) :
			base(	itemCollection_,
					EDataItem.AlgorithmBitsInteger,
					value_,
					isValid_,
					category_)
		{
            SetUIState(EUiState.ReadOnly, true);
		}

		public override string TranslatedName
		{
			get {return base.Name;}
		}

		public override string Description
		{
			// Shows the raw number, so a stored 3 reads "Algorithm - 3" whatever text the
			// converter gives for 3.
			get {return string.Format("Algorithm - {0}", ItemValue);}
		}

		public override int ItemValue
		{
			// Reads base.Value and not the overridden Value, because the override returns
			// converter text instead of a number.
			get { return (int)Convert.ChangeType(base.Value, typeof(int)); }
			set { this.Value = value; }
		}

		public override object Value
		{
			get 
			{
                // With nothing stored, the getter returns an empty string and skips the converter.
                if (null == base.Value)
                {
                    return string.Empty;
                }

                int item = (int)Convert.ChangeType(base.Value, typeof(int));
                return AlgorithmConverter.Convert(item);
            }
			set {base.Value = value;}
		}

        public override string ToString()
        {
            string result = AlgorithmConverter.Convert(ItemValue);
            return result;
        }
    }
}
