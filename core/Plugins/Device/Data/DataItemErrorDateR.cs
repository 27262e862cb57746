/*
 * A read-only data item for a metering device's error date, keyed by EDataItem.ErrorDate. Its name
 * and description come from multi-language entries. CreateNewDataItem rebuilds an instance from
 * the creation parameters' string value through this item's converter.
 */
using System;
using System.ComponentModel;
using Taldetec.Api.Data;
using Taldetec.Api.Data.Converters;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.MultiLang;
using Taldetec.Api.Common.Attributes;

namespace Taldetec.Plugins.Device.Data
{
	/// <summary>
	/// Read-only error date. The incoming TaldetecDateTime is wrapped as TaldetecDateOnly, so any
	/// time part is not kept.
	/// </summary>
	[Serializable]
	[ReadOnly(true)]
	public class DataItemErrorDateR : DataItemDateTime, IDataCreator
	{
		/// <summary>
		/// Starts from an empty TaldetecDateOnly, which the public constructor wraps again as a
		/// date-only value.
		/// </summary>
		private DataItemErrorDateR()
			: this(null, TaldetecDateOnly.GetEmpty(), false, null)
		{ }

		public DataItemErrorDateR(DataItemCollection itemCollection_, TaldetecDateTime value_, bool isValid_, DataItemCategory category_)
			: base(itemCollection_, EDataItem.ErrorDate, new TaldetecDateOnly(value_), isValid_, category_)
		{
			SetUIState(EUiState.ReadOnly, true);
		}

		public override string TranslatedName
		{
            get
            {
                string retVal = Api.ml.ml_string(46, "Error date");
                return retVal;
            }
		}

		public override string Description
		{
			get
			{
				string retVal = ml.ml_string(4009, "Metering device error date");
				return retVal;
			}
		}

		/// <summary>
		/// Undefined and invalid values share one text, so a missing error date reads the same as
		/// an invalid one.
		/// </summary>
		public override string GetUndefinedValueRepresentation()
		{
			return GetInvalidValueRepresentation();
		}

		/// <summary>
		/// Returns null when conversion gives null. Otherwise the parsed TaldetecDateTime goes
		/// through the constructor, which drops its time part.
		/// </summary>
		public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
		{
			DataItem retVal = null;
			DbString val = dataParams_.ValueAsString;
			Object valuObj = this.ConvertFromString(val);
            if (valuObj != null)
			{
				retVal = new DataItemErrorDateR(ItemCollection, ((TaldetecDateTime)valuObj), dataParams_.Valid, dataParams_.Category);
			}
			return retVal;
		}
	}
}
