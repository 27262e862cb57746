/*
 * Defines a read-only, compare-ignored item for the metering device's date and time, stored under
 * DeviceDateTime. The constructor marks a non-null value as expecting a time part. Both name and
 * description come from the same ml_string id. CreateNewDataItem parses stored text but returns
 * the hidden DataItemDeviceDateTimeIR subtype, not this class.
 */
namespace Taldetec.Plugins.Device.Data
{
    using System;
    using System.ComponentModel;
    using Taldetec.Api.Common.Attributes;
    using Taldetec.Api.Data;
    using Taldetec.Api.Data.DataItems;
    using Taldetec.Api.Tools;
    using Taldetec.Api.Data.Interfaces;
    using Taldetec.Api.MultiLang;

    [Serializable]
    [ReadOnly(true)]
    [CompareIgnore]
    public class DataItemDeviceDateTimeR : DataItemDateTime, IDataCreator
	{
		private DataItemDeviceDateTimeR() :
			this(	null,
					TaldetecDateTime.GetEmpty(),
					false,
					null)
		{
		}

		public DataItemDeviceDateTimeR(DataItemCollection itemCollection_, TaldetecDateTime value_, bool isValid_, DataItemCategory category_) :
			base(	itemCollection_,
					EDataItem.DeviceDateTime,
					value_,
					isValid_,
					category_)
		{
            // With a null value nothing is assigned here and the base keeps whatever it set.
            // Otherwise ItemValue is reassigned so that PartsExpected is set to Time on the object
            // the item holds.
            if (value_ != null)
            {
                ItemValue = value_;
                ItemValue.PartsExpected = TaldetecDateTime.EPartsIncluded.Time;
            }

            SetUIState(EUiState.ReadOnly, true);
		}

		public override string TranslatedName
		{
            get{return MultiLangBase<ml>.ml_string(4008, "Metering device date and time");}
		}

		public override string Description
		{
            // Uses id 4008, the same as TranslatedName, so both properties show the same text.
            get{return MultiLangBase<ml>.ml_string(4008, "Metering device date and time");}
		}

        #region IDataCreator Members

        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            DataItem result = null;
            DbString sValue = dataParams_.ValueAsString;
            object tResult = ConvertFromString(sValue);

            if (null != tResult)
            {
                // Builds the IR subtype, so items created through this class's factory are also
                // hidden from browsing and not editable.
                result = new DataItemDeviceDateTimeIR(ItemCollection, (TaldetecDateTime)tResult, dataParams_.Valid, dataParams_.Category);
            }

            return result;
        }

        #endregion
    }
}
