/*
 * A read-only integer data item that holds a device's working time in hours, keyed by
 * EDataItem.DeviceWorkingTimeHours. Its name and description both come from the same
 * multi-language text entry. It reports the unit "h" only while the value is valid.
 * CreateNewDataItem builds a fresh instance by converting the string value in the creation
 * parameters.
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
	[Serializable]
	[ReadOnly(true)]
	[CompareIgnore]
	public class DataItemDeviceWorkingTimeHoursR : DataItemInteger, IMeasureUnitGet, IDataCreator
	{
		private DataItemDeviceWorkingTimeHoursR()
			: this(null, 0, false, null)
		{ }
		public DataItemDeviceWorkingTimeHoursR(DataItemCollection itemCollection_, int value_, bool isValid_, DataItemCategory category_)
			: base(itemCollection_, EDataItem.DeviceWorkingTimeHours, value_, isValid_, category_)
		{
			SetUIState(EUiState.ReadOnly, true);
		}

		public override string TranslatedName
		{
			get
			{
				string retVal = ml.ml_string(4001, "Service life");
				return retVal;
			}
		}

		public override string Description
		{
			get
			{
				string retVal = ml.ml_string(4001, "Service life");
				return retVal;
			}
		}

        /// <summary>
        /// Returns an empty string while the item is invalid, so callers get "h" only next to a
        /// valid value.
        /// </summary>
        string IMeasureUnitGet.MeasureUnit
        {
            get
            {
                string retVal = string.Empty;
                if (Valid)
                {
                    retVal = "h";
                }
                return retVal;
            }
        }

        /// <summary>
        /// Converts the parameters' string with this item's converter and returns null when
        /// conversion gives null. Otherwise the result is cast to Int32, and the new item joins
        /// this item's ItemCollection with the parameters' validity and category.
        /// </summary>
        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
		{
			DataItem retVal = null;
			DbString val = dataParams_.ValueAsString;
			Object valuObj = this.ConvertFromString(val);
            if (valuObj != null)
			{
				retVal = new DataItemDeviceWorkingTimeHoursR(ItemCollection, ((Int32)valuObj), dataParams_.Valid, dataParams_.Category);
			}
			return retVal;
		}
	}
}
