using Taldetec.Api.Data.DataItems;
using System;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Data;
using System.ComponentModel;
using Taldetec.Api.Common.Attributes;

namespace Taldetec.Plugins.Device.Data
{
    /// <summary>
    /// FormatValue with four decimal places matches the 10000 scaling used when stored values are
    /// reloaded.
    /// </summary>
    [Serializable]
	[ReadOnly(true)]
	[FormatValue(DecimalPlaces = 4)]
    public class DataItemWheelRatioR: DataItemDouble, IMeasureUnitGet, IDataCreator
    {
        /// <summary>
        /// Parameterless constructor for serialization, and the instance through which
        /// CreateNewDataItem can be called.
        /// </summary>
        private DataItemWheelRatioR(): this(null, 0, false, null) {}

        public DataItemWheelRatioR(DataItemCollection itemCollection_, double dblValue_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.WheelRatioR, dblValue_, isValid_, category_)
        {
            SetUIState(EUiState.ReadOnly, true);
        }

        public override string TranslatedName
        {

            get
            {
                return "WheelRatio";
            }
        }

        public override string Description
        {
            get
            {
                return "Wheel Ratio";
            }
        }

        string IMeasureUnitGet.MeasureUnit
        {
            get
            {
                // Fixed unit string with no translation lookup.
                return "l/Imp";
            }
        }

        /// <summary>
        /// This is for backward compatibillity. Older versions of program had wheel ratio property readonly
        /// and it stored values in database with decimal separator. Newer versions of program allow doing
        /// fine tuning of wheel ratio, they also reuse physical property readonly for storing new values.
        /// Data base has system for proper data item recreation, when items are deserialized. Each item in
        /// database has identification number, it represents what is stored in database in each row. It is also used
        /// as index to create new data item, there is an object array of data item types to be created. When
        /// data base gets from cache a row with above items identification number, it checks if item has property
        /// CreateNew of value true. If that is the case, it call item den CreateNewDataItem method. This allows us
        /// to retrieve items in old format and create new items in the new format instead.
        /// </summary>
        /// <param name="dataParams_"></param>
        /// <returns></returns>
        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            // Returns null when the stored string cannot be converted, so the caller receives no
            // item rather than a default one.
            DataItem di = null;
            var valueString = dataParams_.ValueAsString;
            var objValue = ConvertFromString(valueString);
            if (objValue != null)
            {
                var value = (double)objValue;
                //on legacy data base matter values were stored as doubles, but there were migration issues with them
                //defferent local may cause comma to be treated as decimal separator. We have removed the commas at some
                //point in newer software, so values without decimal separator are stored in the new format
                //that is multiplied by 10000
                value = DivideBy10000IfNeeded(value, valueString);
                // The new item is created in this item's own ItemCollection, not in one taken from
                // dataParams_.
                di = new DataItemWheelRatioR(ItemCollection, value, dataParams_.Valid , dataParams_.Category);
            }

            return di;
        }

        //This is for backward compatibillity. Older versions of program had wheel ratio property readonly
        // and it stored values in database with decimal separator. Newer versions of program allow doing
        // fine tuning of wheel ratio, they also reuse physical property readonly for storing new values.
        private double DivideBy10000IfNeeded(double value_, DbString dbString_)
        {
            //decimal separator indicates that old format data was being read. It is not a good idea to divide by
            //10000 if there is decimal separator, steps however were not fine enough, also computations are easier for
            //program, when it works in database values multiplied by 10000
            if (!dbString_.ContainsDecimalSeparator())
            {
                // Without a decimal separator the string holds the new scaled integer, for example
                // 12345 becomes 1.2345. With a separator, such as "1.2345", the value is already
                // in its final form and is left as it is.
                value_ /= 10000.0;
            }
            return value_;
        }

    }

}
