/*
 * Holds an integer day count under the working-time key, locked read-only in the UI. Its name and
 * description both come from ml_string id 4001. Unit queries go through explicit interface members
 * and return day units only while the item is valid. CreateNewDataItem unboxes a parsed integer
 * into a new instance on this item's collection.
 */
using Taldetec.Api.MultiLang;

namespace Taldetec.Plugins.Device.Data
{
    using System;
    using System.ComponentModel;
    using Taldetec.Api.Data;
    using Taldetec.Api.Data.DataItems;
    using Taldetec.Api.Data.Interfaces;

    /// <summary>
    /// Read-only service life in days, stored under MidafenDeviceWorkingTimeDays.
    /// </summary>
    [Serializable]
    [ReadOnly(true)]
    public class DataItemDeviceWorkingTimeDaysR : DataItemInteger, IMeasureUnitGet, IMeasureUnitPluralGet, IDataCreator
	{
		/// <summary>
		/// Starts with 0 days, no collection or category, and Valid false.
		/// </summary>
		private DataItemDeviceWorkingTimeDaysR() :
			this(	null,
					0,
					false,
					null)
		{
		}

		public DataItemDeviceWorkingTimeDaysR(DataItemCollection itemCollection_, int value_, bool isValid_, DataItemCategory category_) :
			base(	itemCollection_,
					EDataItem.MidafenDeviceWorkingTimeDays,
					value_,
					isValid_,
					category_)
		{
            SetUIState(EUiState.ReadOnly, true);
		}

		public override string TranslatedName
		{
            get {return MultiLangBase<ml>.ml_string(4001, "Service life");}
		}

		public override string Description
		{
            get {return MultiLangBase<ml>.ml_string(4001, "Service life");}
		}

		string IMeasureUnitGet.MeasureUnit
		{
			get
			{
				// An invalid item reports an empty unit, so an invalid value is not shown in days;
				// a valid one gets the singular day unit.
				string result = string.Empty;

				if (this.Valid)
				{
					result = CommonMeasureUnits.Day;
				}

				return result;
			}
		}

		string IMeasureUnitPluralGet.MeasureUnitPlural
		{
			get
			{
				// The plural follows the same rule: DayPlural while valid, an empty string
				// otherwise.
				string result = string.Empty;

				if (this.Valid)
				{
					result = CommonMeasureUnits.DayPlural;
				}
				return result;
			}
		}

        #region IDataCreator Members

        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            DataItem result = null;
            DbString sValue = dataParams_.ValueAsString;
            object tResult = ConvertFromString(sValue);

            if (null != tResult)
            {
                // An unboxing cast succeeds only when the parse result is a boxed int; a boxed
                // long or a string throws InvalidCastException. A null result skips creation and
                // the method returns null.
                result = new DataItemDeviceWorkingTimeDaysR(ItemCollection, (int)tResult, dataParams_.Valid, dataParams_.Category);
            }

            return result;
        }

        #endregion
    }
}
