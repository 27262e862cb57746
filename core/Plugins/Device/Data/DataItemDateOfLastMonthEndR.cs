/*
 * Defines a read-only date item stored under mbusLastMonthCutoffDate. It keeps a date-only copy of
 * its value for display. ValueAsString formats that copy, and the name and description come from
 * ml_string with numeric ids and English defaults. CreateNewDataItem parses stored text and
 * returns a new instance, or null when parsing yields nothing.
 */
using Taldetec.Api.MultiLang;

namespace Taldetec.Plugins.Device.Data
{
    using System;
    using System.ComponentModel;
    using Taldetec.Api.Data;
    using Taldetec.Api.Data.DataItems;
    using Taldetec.Api.Data.Interfaces;

    [Serializable]
    [ReadOnly(true)]
    public class DataItemDateOfLastMonthEndR : DataItemDateTime, IDataCreator
	{
		/// <summary>
		/// Date-only wrapper built from the constructor value. It is set once and read by
		/// ValueAsString, so later changes to the item's value do not reach it.
		/// </summary>
		private TaldetecDateTime _taldetecDate;

		/// <summary>
		/// Unlike its siblings, this parameterless constructor is public. It uses an empty
		/// date-only value and leaves Valid false.
		/// </summary>
		public DataItemDateOfLastMonthEndR() :
			this(	null,
			 TaldetecDateOnly.GetEmpty(),
			 false,
			 null)
		{
		}

		public DataItemDateOfLastMonthEndR(DataItemCollection itemCollection_, TaldetecDateTime value_, bool isValid_, DataItemCategory category_) :
			base(	itemCollection_,
					EDataItem.mbusLastMonthCutoffDate,
					value_,
					isValid_,
					category_)
		{
			_taldetecDate = new TaldetecDateOnly(value_);
            SetUIState(EUiState.ReadOnly, true);
		}

		public override string TranslatedName
		{
			get {return MultiLangBase<ml>.ml_string(4006, "Date of the last day of the last month");}
		}

		public override string Description
		{
            get {return MultiLangBase<ml>.ml_string(4007, "Date of the last month changed");}
		}

		public override string ValueAsString
		{
			// Formatting the TaldetecDateOnly copy makes the text follow the date-only type's own
			// ToString, not the base item's formatting.
			get {return string.Format("{0}", _taldetecDate);}
		}

        #region IDataCreator Members

        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            DataItem result = null;
            DbString sValue = dataParams_.ValueAsString;
            object tResult = ConvertFromString(sValue);

            if (null != tResult)
            {
                // Any non-null parse result must be a TaldetecDateTime, or the cast throws.
                result = new DataItemDateOfLastMonthEndR(ItemCollection, (TaldetecDateTime)tResult, dataParams_.Valid, dataParams_.Category);
            }

            return result;
        }

        #endregion
    }
}
