/*
 * A read-only integer counter keyed by EDataItem.LastSaisonTempMaxCounter. Its TypeConverter
 * attribute names ReadOnlyDuration4FromIntegerConverter for turning the integer into text. Its
 * name is the base Name, and its description is a fixed English string.
 */
using System;
using System.ComponentModel;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.MultiLang;
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data.Converters;

namespace Taldetec.Plugins.Device.Data
{
	[Serializable]
	[ReadOnly(true)]
    [System.ComponentModel.TypeConverter(typeof(ReadOnlyDuration4FromIntegerConverter))]
	public class DataItemLastSaisonTempMaxCounterR : DataItemInteger, IMeasureUnitGet
	{
		private DataItemLastSaisonTempMaxCounterR()
			: this(null, 0, false, null)
		{ }

		public DataItemLastSaisonTempMaxCounterR(DataItemCollection itemCollection_, int value_, bool isValid_, DataItemCategory category_)
			: base(itemCollection_, EDataItem.LastSaisonTempMaxCounter, value_, isValid_, category_)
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
                return "Last Saison Temp Max Counter";
			}
		}

		/// <summary>
		/// Always empty, whether or not the value is valid; any unit-like presentation of the count
		/// is left to the type converter.
		/// </summary>
		string IMeasureUnitGet.MeasureUnit
        {
            get
            {
				string retVal = string.Empty;
                return retVal;
            }
        }
	}
}
