using System;
using System.Text;
using Taldetec.Api.Data;
using Taldetec.Api.Data.Converters;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.MultiLang;
using Taldetec.Plugins.Device.Data.Converters;
using System.ComponentModel;
using Taldetec.Api.Common.Attributes;

namespace Taldetec.Plugins.Device.Data
{
    #region DataItems

    #region Base classes

    /// <summary>
    /// Abstract base class for a string representation of a device parameter set ident
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(ParameterSetIdentStringConverter))]
    public abstract class DataItemParameterSetIdentStringBase : DataItemParameterSetIdentBase
    {
        /// <summary>
        /// Both placeholders are exactly 17 characters long, which is the minimum length that
        /// FormatRepresentation accepts. They can therefore be formatted without any padding.
        /// </summary>
        private const string EmptyRepresentation = "                 ";
        private const string InvalidRepresentation = "xxxxxxxxxxxxxxxxx";
        private const char InvalidChar = 'x';

        /// <summary>
        /// Instanciates a new <see cref="DataItemParameterSetIdentStringBase"/>
        /// </summary>
        /// <param name="itemCollection_">The <see cref="DataItemCollection"/> the instance is belonging to</param>
        /// <param name="value_">DataItem value</param>
        /// <param name="isValid_">flag representing the validation state of the new instance</param>
        /// <param name="category_">The <see cref="DataItemCategory"/> the new instance is belonging to</param>
        protected DataItemParameterSetIdentStringBase(DataItemCollection itemCollection_, byte[] value_, bool isValid_, DataItemCategory category_)
          : base(itemCollection_, EDataItem.PARAMETERSETIDENT_STRING, value_, isValid_, category_)
        {
            // Subclasses can turn this off. The representation methods below return the raw
            // 17-character placeholders when it is false.
            FormattedRepresentation = true;
        }

        /// <summary>
        /// Property get telling the subclasses whether the representation should be formatted
        /// </summary>
        public bool FormattedRepresentation
        {
            get;
            protected set;
        }

        /// <see cref="DataItem"/>
        public override string Description
        {
            get { return "Parameter Set Ident (String)"; }
        }

        /// <see cref="DataItemValue{T}"/>
        public override string GetInvalidValueRepresentation()
        {
            if (FormattedRepresentation)
            {
                return FormatRepresentation(InvalidRepresentation);
            }
            return InvalidRepresentation;
        }

        /// <summary>
        /// Get the representation for an undefined value
        /// </summary>
        /// <seealso cref="DataItemValue{T}"/>
        public override string GetUndefinedValueRepresentation()
        {
            if (FormattedRepresentation)
            {
                return FormatRepresentation(EmptyRepresentation);
            }
            return EmptyRepresentation;
        }

        /// <see cref="DataItemValue{T}"/>
        public override string ToString()
        {
            // Invalidity is checked before Undefined or null, so an invalid item shows the 'x'
            // placeholder even when it also has no value.
            string str;

            if (!Valid)
            {
                str = GetInvalidValueRepresentation();
            }
            else if (Undefined || Value == null)
            {
                str = GetUndefinedValueRepresentation();
            }
            else
            {
                // Only this branch reads the stored bytes. It assumes that ItemValue is a byte
                // array whenever a defined, valid value is present.
                str = IdentBytesToRepresentation((byte[])ItemValue, FormattedRepresentation);
            }

            return str;
        }

        /// <summary>
        /// Converts the bytes or representation numbers to ascii codes and returns a string.
        /// </summary>
        /// <param name="bytes_">byte array</param>
        /// <param name="doFormat_">boolean flag hat decides if the the method should return a formatted 
        /// representation of the contents of the byte array.</param>
        /// <returns>"ascii-code-representation"</returns>
        protected static string IdentBytesToRepresentation(byte[] bytes_, bool doFormat_ = true)
        {
            string result = string.Empty;

            // A null array gives an empty string rather than padded spaces, so callers get ""
            // instead of a blank 17-character field.
            if (bytes_ == null)
            {
                return string.Empty;
            }
            // Bytes are read from the last index down to index 0, so the last byte of the array
            // becomes the first character of the string. A byte of 255 becomes 'x', and every
            // other byte is cast straight to a char, so control and null characters pass through
            // here and are only dropped later, when the string is formatted.
            for (int i = bytes_.Length - 1; i >= 0; i--)
            {
                // print an 'x' if the current char value is 255
                if (bytes_[i] == 255)
                {
                    result += InvalidChar;
                }
                else
                {
                    // convert it to ascii-code-string
                    result += ((Char)(bytes_[i])).ToString();
                }
            }

            // if the string is less than 17 chars long, pad it by spaces at the beginning
            if (result.Length < 17)
            {
                result = result.PadLeft(17);
            }

            if (doFormat_)
            {
                //Format it (add '-'s and a ' ' at the right places)
                result = FormatRepresentation(result);
            }

            return result;
        }

        /// <summary>
        /// This method takes a string and inserts hyphens (-) and spaces where necessary
        /// </summary>
        /// <param name="unformattedStr_">unformatted string</param>
        /// <returns>formatted string</returns>
        protected static string FormatRepresentation(string unformattedStr_)
        {
            // This method only works on positions inside the string, so null is rejected straight
            // away.
            if (unformattedStr_ == null)
            {
                throw new ArgumentNullException("unformattedStr_");
            }

            int len = unformattedStr_.Length;
            string finalStr;
            string part0;
            string part1;
            string part2;
            string part3;
            int startIdx;


            // the len must have a length of at least 17
            if (len < 17)
            {
                string errMsg = "length must be at least 17 but is {0}!";
                errMsg = string.Format(errMsg, len);
                throw new ArgumentException(errMsg, "unformattedStr_");
            }


            // find the part that contains the space
            startIdx = len;
            // For 18 characters or more, the last part is 6 characters taken from the string. For
            // exactly 17 characters, it is 5 characters with a space put in front. Either way the
            // last part is 6 characters before control characters are removed. For example, a
            // 17-character input "ABCDEFGHIJKLMNOPQ" becomes "ABCD-EFGH-IJKL MNOPQ".
            if (len >= 18)
            {
                startIdx = len - 6;
                part3 = GetPrintablePartString(unformattedStr_, startIdx, 6);
            }
            else
            {
                startIdx = len - 5;
                part3 = GetPrintablePartString(unformattedStr_, startIdx, 5);
                part3 = " " + part3;                         // add a space
            }

            // get the remaining parts
            startIdx -= 4;
            part2 = GetPrintablePartString(unformattedStr_, startIdx, 4);
            startIdx -= 4;
            part1 = GetPrintablePartString(unformattedStr_, startIdx, 4);
            part0 = GetPrintablePartString(unformattedStr_, 0, startIdx);

            // put the parts together
            finalStr = part0 + "-" + part1 + "-" + part2 + part3;

            // return the formatted string
            return finalStr.Trim();
        }

        /// <summary>
        /// This copies len_ characters starting at startIdx_, leaving out control characters. The
        /// check for '\0' repeats a case that Char.IsControl already covers. Because characters are
        /// left out, a part can come back shorter than the requested length, and the hyphen
        /// positions in the joined string then move.
        /// </summary>
        private static string GetPrintablePartString(string unformattedStr_, int startIdx_, int len_)
        {
            string ascii = string.Empty;
            for (int i = startIdx_; i < (startIdx_ + len_); ++i)
            {
                var c = unformattedStr_[i];
                if (Char.IsControl(c) || c == '\0')
                {
                    continue;
                }

                ascii += c.ToString();
            }

            return ascii;
        }
    }
    #endregion

    #region _R
    /// <summary>
    /// <see cref="DataItem"/> specialization for device parameter set ident representation strings (read only)
    /// </summary>
    [Serializable]
    [ReadOnly(true)]
    public class DataItemParameterSetIdentStringR : DataItemParameterSetIdentStringBase, IDataCreator
    {
        /// <summary>
        /// The parameterless constructor builds an invalid item with no collection, no value and no
        /// category.
        /// </summary>
        private DataItemParameterSetIdentStringR() : this(null, null, false, null) { }

        /// <summary>
        /// Instanciates a new <see cref="DataItemParameterSetIdentStringR"/>
        /// </summary>
        /// <param name="itemCollection_">The <see cref="DataItemCollection"/> the instance is belonging to</param>
        /// <param name="value_">DataItem value</param>
        /// <param name="isValid_">flag representing the validation state of the new instance</param>
        /// <param name="category_">The <see cref="DataItemCategory"/> the new instance is belonging to</param>
        public DataItemParameterSetIdentStringR(DataItemCollection itemCollection_, byte[] value_, bool isValid_, DataItemCategory category_)
          : base(itemCollection_, value_, isValid_, category_)
        {
            SetUIState(DataItem.EUiState.READ_ONLY, true);

            // we want the unformatted version because when we create an instance with IDataCreator.CreateNewDataItem() we need
            // to convert the string value given by the device entities to a byte[] value - unformatted!!
            FormattedRepresentation = false;
        }

        /// <summary>
        /// <see cref="DataItemParameterSetIdentBase"/>
        /// </summary>
        public override string ToString()
        {
            // The base output is padded on the left to 17 characters whenever it is unformatted,
            // so trimming removes those pad spaces. The undefined placeholder, which is all
            // spaces, ends up as an empty string.
            string s = base.ToString();
            s = s.Trim();
            return s;
        }
        
        /// <see cref="IDataCreator"/>
        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            DataItem result = null;
            // The stored string goes through ConvertFromString. A null result is taken as "not
            // convertible", and the method then returns null instead of creating an item.
            DbString dbString = dataParams_.ValueAsString;

            object o = ConvertFromString(dbString);
            if (o != null)
            {
                // The new item belongs to this instance's ItemCollection, not to any collection
                // named in dataParams_. The converted object is expected to be a byte array.
                result = new DataItemParameterSetIdentStringR(ItemCollection, (byte[])o, dataParams_.Valid, dataParams_.Category);
            }

            return result;
        }
    }
    #endregion
    #region ParameterSetIdent

    #region _R

    #region DataItemPreviousYearCutOffValue

    /// <summary>
    /// <see cref="DataItem"/> specialization for previous year cutoff value
    /// </summary>
    [Serializable]
    [ReadOnly(true)]
    public class DataItemPreviousYearCutOffValueR : DataItemHCA
    {
        /// <summary>
        /// This builds an invalid placeholder with a value of 0, 0 decimal places, a maximum value
        /// of 0 and no category.
        /// </summary>
        private DataItemPreviousYearCutOffValueR() : this(null, 0d, false, 0, 0u, null) { }

        /// <summary>
        /// Instanciates a new <see cref="DataItemPreviousYearCutOffValueR"/>
        /// </summary>
        /// <param name="itemCollection_">The <see cref="DataItemCollection"/> the instance is belonging to</param>
        /// <param name="value_">DataItem value</param>
        /// <param name="valid_">flag representing the validation state of the new instance</param>
        /// <param name="decimalPlaces_">How many decimal places the value has</param>
        /// <param name="maxValue_">maximum value - this value is used to calculate the number of pre decimal places</param>
        /// <param name="category_">The <see cref="DataItemCategory"/> the new instance is belonging to</param>
        public DataItemPreviousYearCutOffValueR(DataItemCollection itemCollection_, double value_, bool valid_,
            int decimalPlaces_, uint maxValue_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.HCA_PREVIOUS_YEAR_CUTOFF_VALUE, value_, valid_, category_, decimalPlaces_, maxValue_)
        {
            SetUIState(DataItem.EUiState.READ_ONLY, true);
        }

        /// <see cref="DataItem"/>
        public override string TranslatedName
        {
            get
            {
                return Name;
            }
        }

        /// <see cref="DataItem"/>
        public override string Description
        {
            get
            {
                return "Previous Year CutOff Value";
            }
        }
    }

    #endregion

    #region DataItemProofTotal

    /// <summary>
    /// <see cref="DataItem"/> specialization for device proof total
    /// </summary>
    [Serializable]
    [ReadOnly(true)]
    public class DataItemProofTotalR : DataItemInteger, IDataCreator
    {
        private DataItemProofTotalR() : this(null, 0, false, null) { }

        /// <summary>
        /// Instanciates a new <see cref="DataItemProofTotalR"/>
        /// </summary>
        /// <param name="itemCollection_">The <see cref="DataItemCollection"/> the instance is belonging to</param>
        /// <param name="value_">DataItem value</param>
        /// <param name="valid_">flag representing the validation state of the new instance</param>
        /// <param name="category_">The <see cref="DataItemCategory"/> the new instance is belonging to</param>
        public DataItemProofTotalR(DataItemCollection itemCollection_, int value_, bool valid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.DEVICE_PROOF_TOTAL, value_, valid_, category_)
        {
            SetUIState(DataItem.EUiState.READ_ONLY, true);
        }

        /// <see cref="DataItem"/>
        public override string TranslatedName
        {
            get
            {
                return Name;
            }
        }

        /// <see cref="DataItem"/>
        public override string Description
        {
            get
            {
                return "Device ProofTotal";
            }
        }

        /// <see cref="IDataCreator"/>
        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            DataItem result = null;
            DbString dbString = dataParams_.ValueAsString;

            // A null conversion result produces a null item. Any other result is cast to int, and
            // that cast throws if the converter returned a different type.
            object o = ConvertFromString(dbString);
            if (o != null)
            {
                int value = (int)o;
                result = new DataItemProofTotalR(ItemCollection, value, dataParams_.Valid, dataParams_.Category);
            }

            return result;
        }
    }

    #endregion

    #region DataItemRemainingBatteryPeriod

    /// <summary>
    /// <see cref="DataItem"/> specialization for the remaining battery period
    /// </summary>
    [Serializable]
    [ReadOnly(true)]
    public class DataItemRemainingBatteryPeriodR : DataItemInteger, IMeasureUnitGet, IMeasureUnitPluralGet, IDataCreator
    {
        private DataItemRemainingBatteryPeriodR() : this(null, 0, false, null) { }

        /// <summary>
        /// Instanciates a new <see cref="DataItemRemainingBatteryPeriodR"/>
        /// </summary>
        /// <param name="itemCollection_">The <see cref="DataItemCollection"/> the instance is belonging to</param>
        /// <param name="value_">DataItem value</param>
        /// <param name="valid_">flag representing the validation state of the new instance</param>
        /// <param name="category_">The <see cref="DataItemCategory"/> the new instance is belonging to</param>
        public DataItemRemainingBatteryPeriodR(DataItemCollection itemCollection_, int value_, bool valid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.DEVICE_REMAINING_BATTERY_PERIOD, value_, valid_, category_)
        {
            SetUIState(DataItem.EUiState.READ_ONLY, true);
        }

        /// <see cref="DataItem"/>
        public override string TranslatedName
        {
            get
            {
                return Name;
            }
        }

        /// <see cref="DataItem"/>
        public override string Description
        {
            get
            {
                return "Approximated remaining battery time in months";
            }
        }

        /// <summary>
        /// The unit is given separately in singular and plural form, so the caller can choose the
        /// right form for the count of months.
        /// </summary>
        string IMeasureUnitGet.MeasureUnit
        {
            get { return CommonMeasureUnits.Month; }
        }

        string IMeasureUnitPluralGet.MeasureUnitPlural
        {
            get { return CommonMeasureUnits.MonthPluralGenitive; }
        }

        /// <see cref="IDataCreator"/>
        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            DataItem result = null;
            DbString dbString = dataParams_.ValueAsString;

            object o = ConvertFromString(dbString);
            if (o != null)
            {
                // The int cast assumes that ConvertFromString yields a boxed int for this item
                // type.
                result = new DataItemRemainingBatteryPeriodR(ItemCollection, (int)o, dataParams_.Valid, dataParams_.Category);
            }

            return result;
        }
    }

    #endregion

    #region DataItemSensorSystem

    #region Base classes

    /// <summary>
    /// This is the base class for sensor system items. The stored integer is shown through
    /// SensorSystemConverter rather than as a raw number.
    /// </summary>
    public abstract class DataItemSensorSystemBase : DataItemInteger
    {
        /// <summary>
        /// Abstract base class for device sensor system
        /// </summary>
        /// <param name="itemCollection_">The <see cref="DataItemCollection"/> the instance is belonging to</param>
        /// <param name="id_"> </param>
        /// <param name="value_">DataItem value</param>
        /// <param name="twoSensorsAllowed_">flag representing the sensor level (SM0M as level 1 and SM1M as level 2)</param>
        /// <param name="valid_">flag representing the validation state of the new instance</param>
        /// <param name="category_">The <see cref="DataItemCategory"/> the new instance is belonging to</param>
        protected DataItemSensorSystemBase(DataItemCollection itemCollection_, EDataItem id_, int value_, bool twoSensorsAllowed_, bool valid_, DataItemCategory category_)
            : base(itemCollection_, id_, value_ | (twoSensorsAllowed_ ? 0x00000002 : 0), valid_, category_)
        {
        }

        /// <see cref="DataItem"/>
        public override string TranslatedName
        {
            get
            {
                return Name;
            }
        }

        /// <see cref="DataItem"/>
        public override string Description
        {
            get
            {
                // This uses ItemValue, the raw integer, so the text reads "SensorSystem 3" and not
                // the converted name.
                return "SensorSystem " + ItemValue;
            }
        }

        /// <see cref="DataItemValue{T}"/>
        public override int ItemValue
        {
            get
            {
                // This goes to base.Value directly, because this class's own Value getter returns
                // converted text and not the number.
                return (int)Convert.ChangeType(base.Value, typeof(int));
            }
            set
            {
                // Setting the value goes through the Value property and therefore reaches
                // base.Value without any conversion back from text.
                Value = value;
            }
        }

        /// <see cref="DataItem"/>
        public override object Value
        {
            get
            {
                // With no stored value, the result is an empty string rather than null. Non-null
                // values are returned as converter text, so Value and ItemValue have different
                // types.
                if (base.Value == null)
                {
                    return String.Empty;
                }
                int sensorSystem = (int)Convert.ChangeType(base.Value, typeof(int));
                return SensorSystemConverter.Convert(sensorSystem);
            }
            set
            {
                // Any object is passed to the base class unchanged. The getters later expect
                // something that Convert.ChangeType can turn into an int.
                base.Value = value;
            }
        }

        /// <see cref="DataItemValue{T}"/>
        public override string ToString()
        {
            return SensorSystemConverter.Convert(ItemValue);
        }
    }

    #endregion


    #region _R
    [Serializable]
    [ReadOnly(true)]
    [TypeConverter(typeof(SensorSystemConverter))]
    public class DataItemSensorSystemR : DataItemSensorSystemBase
    {
        private DataItemSensorSystemR() : this(null, 0, false, null) { }

        /// <summary>
        /// Instanciates a new <see cref="DataItemSensorSystemR"/>
        /// </summary>
        /// <param name="itemCollection_">The <see cref="DataItemCollection"/> the instance is belonging to</param>
        /// <param name="value_">DataItem value</param>
        /// <param name="valid_">flag representing the validation state of the new instance</param>
        /// <param name="category_">The <see cref="DataItemCategory"/> the new instance is belonging to</param>
        public DataItemSensorSystemR(DataItemCollection itemCollection_, int value_, bool valid_, DataItemCategory category_) : this(itemCollection_, value_, false, valid_, category_) { }

        /// <summary>
        /// Instanciates a new <see cref="DataItemSensorSystemR"/>
        /// </summary>
        /// <param name="itemCollection_">The <see cref="DataItemCollection"/> the instance is belonging to</param>
        /// <param name="value_">DataItem value</param>
        /// <param name="twoSensorsAllowed_">flag representing the sensor level (SM0M as level 1 and SM1M as level 2)</param>
        /// <param name="valid_">flag representing the validation state of the new instance</param>
        /// <param name="category_">The <see cref="DataItemCategory"/> the new instance is belonging to</param>
        public DataItemSensorSystemR(DataItemCollection itemCollection_, int value_, bool twoSensorsAllowed_, bool valid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.DEVICE_SENSOR_SYSTEM, value_, twoSensorsAllowed_, valid_, category_)
        {
            SetUIState(DataItem.EUiState.READ_ONLY, true);
        }
    }

    #endregion
    #endregion
    #endregion
    #region TemperatureDifferenceFlow
    public class DataItemTemperatureDifferenceFlowR : DataItemTemperatureDoubleConvertion10, IDataCreator
    {
        private DataItemTemperatureDifferenceFlowR() : this(null, 0, false, null) { }

        /// <summary>
        /// Instanciates a new <see cref="DataItemTemperatureDifferenceFlowR"/>
        /// </summary>
        /// <param name="itemCollection_">The <see cref="DataItemCollection"/> the instance is belonging to</param>
        /// <param name="value_">DataItem value</param>
        /// <param name="isValid_">flag representing the validation state of the new instance</param>
        /// <param name="category_">The <see cref="DataItemCategory"/> the new instance is belonging to</param>
        public DataItemTemperatureDifferenceFlowR(DataItemCollection itemCollection_, int value_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.TEMPERATURE_DIFFERENCE_FLOW, value_, isValid_, category_)
        {
            SetUIState(DataItem.EUiState.READ_ONLY, true);
        }

        /// <see cref="DataItem"/>
        public override string TranslatedName
        {
            get
            {
                return Name;
            }
        }

        /// <see cref="DataItem"/>
        public override string Description
        {
            get
            {
                return "Flow temperature difference";
            }
        }

        /// <see cref="IDataCreator"/>
        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            DbString dbString = dataParams_.ValueAsString;

            // Here null is returned directly for an unconvertible value. This behaves the same as
            // the result-variable pattern used in the other creators.
            object o = ConvertFromString(dbString);
            if (o != null)
            {
                DataItem di = new DataItemTemperatureDifferenceFlowR(ItemCollection, (int)o, dataParams_.Valid, dataParams_.Category);
                return di;
            }

            return null;
        }
    }
    #endregion

    #region DataItemTemperatureDifference
    [Serializable]
    [ReadOnly(true)]
    public class DataItemTemperatureDifferenceR : DataItemInteger
    {
        private DataItemTemperatureDifferenceR() : this(null, 0, false, null) { }

        /// <summary>
        /// Instanciates a new <see cref="DataItemTemperatureDifferenceR"/>
        /// </summary>
        /// <param name="itemCollection_">The <see cref="DataItemCollection"/> the instance is belonging to</param>
        /// <param name="value_">DataItem value</param>
        /// <param name="valid_">flag representing the validation state of the new instance</param>
        /// <param name="category_">The <see cref="DataItemCategory"/> the new instance is belonging to</param>
        public DataItemTemperatureDifferenceR(DataItemCollection itemCollection_, int value_, bool valid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.TEMPERATURE_DIFFERENCE, value_, valid_, category_)
        {
            SetUIState(DataItem.EUiState.READ_ONLY, true);
        }

        /// <see cref="DataItem"/>
        public override string TranslatedName
        {
            get
            {
                return Name;
            }
        }

        /// <see cref="DataItem"/>
        public override string Description
        {
            get
            {
                return "Temperature Difference";
            }
        }
    }
    #endregion

    #region DataItemTemperatureInletMaxCounter
    [Serializable]
    [ReadOnly(true)]
    [TypeConverter(typeof(Hour100DecimalDurationFromIntegerConverter))]
    public class DataItemTemperatureInletMaxCounterR : DataItemInteger, IDataCreator, IMeasureUnitGet
    {
        private DataItemTemperatureInletMaxCounterR() : this(null, 0, false, null) { }

        /// <summary>
        /// Instanciates a new <see cref="DataItemTemperatureInletMaxCounterR"/>
        /// </summary>
        /// <param name="itemCollection_">The <see cref="DataItemCollection"/> the instance is belonging to</param>
        /// <param name="value_">DataItem value</param>
        /// <param name="valid_">flag representing the validation state of the new instance</param>
        /// <param name="category_">The <see cref="DataItemCategory"/> the new instance is belonging to</param>
        public DataItemTemperatureInletMaxCounterR(DataItemCollection itemCollection_, int value_, bool valid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.TEMPERATURE_INLET_MAX_COUNTER, value_, valid_, category_)
        {
            SetUIState(DataItem.EUiState.READ_ONLY, true);
        }

        /// <see cref="DataItem"/>
        public override string TranslatedName
        {
            get
            {
                return Name;
            }
        }

        /// <see cref="DataItem"/>
        public override string Description
        {
            get
            {
                return "Temperature Inlet Max Counter";
            }
        }

        /// <see cref="IDataCreator"/>
        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            DataItem result = null;
            DbString dbString = dataParams_.ValueAsString;

            object o = ConvertFromString(dbString);
            if (o != null)
            {
                result = new DataItemTemperatureInletMaxCounterR(ItemCollection, (int)o, dataParams_.Valid, dataParams_.Category);
            }

            return result;
        }

        string IMeasureUnitGet.MeasureUnit
        {
            // The unit is empty here because the type converter already gives the duration its own
            // formatting.
            get { return String.Empty; }
        }
    }
    #endregion

    #region DataItemTemperatureInletMaxDate
    [Serializable]
    [ReadOnly(true)]
    public class DataItemTemperatureInletMaxDateR : DataItemDateTime, IDataCreator
    {
        /// <summary>
        /// An empty date-only value serves as the default for the parameterless constructor.
        /// </summary>
        private DataItemTemperatureInletMaxDateR()
            : this(null, TaldetecDateOnly.GetEmpty(), false, null)
        {
        }

        /// <summary>
        /// Instanciates a new <see cref="DataItemTemperatureInletMaxDateR"/>
        /// </summary>
        /// <param name="itemCollection_">The <see cref="DataItemCollection"/> the instance is belonging to</param>
        /// <param name="value_">DataItem value</param>
        /// <param name="valid_">flag representing the validation state of the new instance</param>
        /// <param name="category_">The <see cref="DataItemCategory"/> the new instance is belonging to</param>
        public DataItemTemperatureInletMaxDateR(DataItemCollection itemCollection_, TaldetecDateTime value_, bool valid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.TEMPERATURE_INLET_MAX_DATE, value_, valid_, category_)
        {
            SetUIState(EUiState.READ_ONLY, true);
        }

        /// <see cref="DataItem"/>
        public override string TranslatedName
        {
            get { return Name; }
        }

        /// <see cref="DataItem"/>
        public override string Description
        {
            get { return "Temperature Inlet Max Date"; }
        }

        /// <see cref="IDataCreator"/>
        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            DataItem result = null;
            DbString dbString = dataParams_.ValueAsString;

            object o = ConvertFromString(dbString);
            if (o != null)
            {
                // This cast assumes that ConvertFromString yields a TaldetecDateTime for date
                // items.
                result = new DataItemTemperatureInletMaxDateR(ItemCollection, (TaldetecDateTime)o, dataParams_.Valid, dataParams_.Category);
            }

            return result;
        }
    }
    #endregion

    #region DataItemTemperatureInletMax
    [Serializable]
    [ReadOnly(true)]
    [FormatValue(DecimalPlaces = 1)]
    public class DataItemTemperatureInletMaxR : DataItemTemperatureDoubleConvertion10, IDataCreator
    {
        private DataItemTemperatureInletMaxR() : this(null, 0, false, null) { }

        /// <summary>
        /// Instanciates a new <see cref="DataItemTemperatureInletMaxR"/>
        /// </summary>
        /// <param name="itemCollection_">The <see cref="DataItemCollection"/> the instance is belonging to</param>
        /// <param name="value_">DataItem value</param>
        /// <param name="valid_">flag representing the validation state of the new instance</param>
        /// <param name="category_">The <see cref="DataItemCategory"/> the new instance is belonging to</param>
        public DataItemTemperatureInletMaxR(DataItemCollection itemCollection_, int value_, bool valid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.TEMPERATURE_INLET_MAX, value_, valid_, category_)
        {
            SetUIState(DataItem.EUiState.READ_ONLY, true);
        }

        /// <see cref="DataItem"/>
        public override string TranslatedName
        {
            get
            {
                return Name;
            }
        }

        /// <see cref="DataItem"/>
        public override string Description
        {
            get
            {
                return "Temperature flow max";
            }
        }

        /// <see cref="IDataCreator"/>
        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            DataItem result = null;
            DbString dbString = dataParams_.ValueAsString;

            object o = ConvertFromString(dbString);
            if (o != null)
            {
                result = new DataItemTemperatureInletMaxR(ItemCollection, (int)o, dataParams_.Valid, dataParams_.Category);
            }

            return result;
        }
    }
    #endregion

    #region DataItemTemperatureInlet
    [Serializable]
    [ReadOnly(true)]
    [FormatValue(DecimalPlaces = 1)]
    public class DataItemTemperatureInletR : DataItemTemperatureDoubleConvertion10, IDataCreator
    {
        private DataItemTemperatureInletR() : this(null, 0, false, null) { }

        /// <summary>
        /// Instanciates a new <see cref="DataItemTemperatureInletR"/>
        /// </summary>
        /// <param name="itemCollection_">The <see cref="DataItemCollection"/> the instance is belonging to</param>
        /// <param name="value_">DataItem value</param>
        /// <param name="valid_">flag representing the validation state of the new instance</param>
        /// <param name="category_">The <see cref="DataItemCategory"/> the new instance is belonging to</param>
        public DataItemTemperatureInletR(DataItemCollection itemCollection_, int value_, bool valid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.TEMPERATURE_INLET, value_, valid_, category_)
        {
            SetUIState(DataItem.EUiState.READ_ONLY, true);
        }

        /// <see cref="DataItem"/>
        public override string TranslatedName
        {
            get
            {
                return Name;
            }
        }

        /// <see cref="DataItem"/>
        public override string Description
        {
            get
            {
                return "Temperature flow";
            }
        }

        /// <see cref="IDataCreator"/>
        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            DataItem result = null;
            DbString dbString = dataParams_.ValueAsString;

            object o = ConvertFromString(dbString);
            if (o != null)
            {
                result = new DataItemTemperatureInletR(ItemCollection, (int)o, dataParams_.Valid, dataParams_.Category);
            }

            return result;
        }
    }
    #endregion

    #region DataItemTemperatureMaxDate
    [Serializable]
    [ReadOnly(true)]
    public class DataItemTemperatureMaxDateR : DataItemDateTime, IDataCreator
    {
        private DataItemTemperatureMaxDateR()
            : this(null, TaldetecDateOnly.GetEmpty(), false, null)
        {
        }

        /// <summary>
        /// Instanciates a new <see cref="DataItemTemperatureMaxDateR"/>
        /// </summary>
        /// <param name="itemCollection_">The <see cref="DataItemCollection"/> the instance is belonging to</param>
        /// <param name="value_">DataItem value</param>
        /// <param name="valid_">flag representing the validation state of the new instance</param>
        /// <param name="category_">The <see cref="DataItemCategory"/> the new instance is belonging to</param>
        public DataItemTemperatureMaxDateR(DataItemCollection itemCollection_, TaldetecDateTime value_, bool valid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.TEMPERATURE_MAX_DATE, value_, valid_, category_)
        {
            SetUIState(EUiState.READ_ONLY, true);
        }

        /// <see cref="DataItem"/>
        public override string TranslatedName
        {
            get { return Name; }
        }

        /// <see cref="DataItem"/>
        public override string Description
        {
            get { return "Temperature Max Date"; }
        }

        /// <see cref="IDataCreator"/>
        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            DataItem result = null;
            DbString dbString = dataParams_.ValueAsString;

            object o = ConvertFromString(dbString);
            if (o != null)
            {
                result = new DataItemTemperatureMaxDateR(ItemCollection, (TaldetecDateTime)o, dataParams_.Valid, dataParams_.Category);
            }

            return result;
        }
    }
    #endregion

    #region DataItemTemperatureMax
    [Serializable]
    [ReadOnly(true)]
    [FormatValue(DecimalPlaces = 1)]
    public class DataItemTemperatureMaxR : DataItemTemperatureDoubleConvertion, IDataCreator
    {
        private DataItemTemperatureMaxR() : this(null, 0, false, null) { }

        /// <summary>
        /// Instanciates a new <see cref="DataItemTemperatureMaxR"/>
        /// </summary>
        /// <param name="itemCollection_">The <see cref="DataItemCollection"/> the instance is belonging to</param>
        /// <param name="value_">DataItem value</param>
        /// <param name="valid_">flag representing the validation state of the new instance</param>
        /// <param name="category_">The <see cref="DataItemCategory"/> the new instance is belonging to</param>
        public DataItemTemperatureMaxR(DataItemCollection itemCollection_, int value_, bool valid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.TEMPERATURE_MAX, value_, valid_, category_)
        {
            SetUIState(DataItem.EUiState.READ_ONLY, true);
        }

        /// <see cref="DataItem"/>
        public override string TranslatedName
        {
            get
            {
                return Name;
            }
        }

        /// <see cref="DataItem"/>
        public override string Description
        {
            get
            {
                return "Temperature Max";
            }
        }

        /// <see cref="IDataCreator"/>
        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            DataItem result = null;
            DbString dbString = dataParams_.ValueAsString;

            object o = ConvertFromString(dbString);
            if (o != null)
            {
                result = new DataItemTemperatureMaxR(ItemCollection, (int)o, dataParams_.Valid, dataParams_.Category);
            }

            return result;
        }
    }
    #endregion

    #region DataItemTemperatureMinDate
    /// <summary>
    /// This type has no parameterless constructor and no IDataCreator. It can only be built with
    /// explicit values and is not created from stored strings here.
    /// </summary>
    [Serializable]
    [ReadOnly(true)]
    public class DataItemTemperatureMinDateR : DataItemDateTime
    {
        /// <summary>
        /// Instanciates a new <see cref="DataItemTemperatureMinDateR"/>
        /// </summary>
        /// <param name="itemCollection_">The <see cref="DataItemCollection"/> the instance is belonging to</param>
        /// <param name="value_">DataItem value</param>
        /// <param name="valid_">flag representing the validation state of the new instance</param>
        /// <param name="category_">The <see cref="DataItemCategory"/> the new instance is belonging to</param>
        public DataItemTemperatureMinDateR(DataItemCollection itemCollection_, TaldetecDateTime value_, bool valid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.TEMPERATURE_MIN_DATE, value_, valid_, category_)
        {
            SetUIState(EUiState.READ_ONLY, true);
        }

        /// <see cref="DataItem"/>
        public override string TranslatedName
        {
            get { return Name; }
        }

        /// <see cref="DataItem"/>
        public override string Description
        {
            get { return "Temperature Min Date"; }
        }
    }
    #endregion

    #region DataItemTemperatureMin
    /// <summary>
    /// The temperature minimum does not implement IDataCreator, so CreateNewDataItem cannot rebuild
    /// it from a stored string.
    /// </summary>
    [Serializable]
    [ReadOnly(true)]
    [FormatValue(DecimalPlaces = 1)]
    public class DataItemTemperatureMinR : DataItemTemperatureDoubleConvertion
    {
        private DataItemTemperatureMinR() : this(null, 0, false, null) { }

        /// <summary>
        /// Instanciates a new <see cref="DataItemTemperatureMinR"/>
        /// </summary>
        /// <param name="itemCollection_">The <see cref="DataItemCollection"/> the instance is belonging to</param>
        /// <param name="value_">DataItem value</param>
        /// <param name="valid_">flag representing the validation state of the new instance</param>
        /// <param name="category_">The <see cref="DataItemCategory"/> the new instance is belonging to</param>
        public DataItemTemperatureMinR(DataItemCollection itemCollection_, int value_, bool valid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.TEMPERATURE_MIN, value_, valid_, category_)
        {
            SetUIState(DataItem.EUiState.READ_ONLY, true);
        }

        /// <see cref="DataItem"/>
        public override string TranslatedName
        {
            get
            {
                return Name;
            }
        }

        /// <see cref="DataItem"/>
        public override string Description
        {
            get
            {
                return "Temperature Min";
            }
        }
    }
    #endregion

    #region DataItemTemperatureOutletMaxCounter
    [Serializable]
    [ReadOnly(true)]
    [TypeConverter(typeof(Hour100DecimalDurationFromIntegerConverter))]
    public class DataItemTemperatureOutletMaxCounterR : DataItemInteger, IDataCreator, IMeasureUnitGet
    {
        private DataItemTemperatureOutletMaxCounterR() : this(null, 0, false, null) { }

        /// <summary>
        /// Instanciates a new <see cref="DataItemTemperatureOutletMaxCounterR"/>
        /// </summary>
        /// <param name="itemCollection_">The <see cref="DataItemCollection"/> the instance is belonging to</param>
        /// <param name="value_">DataItem value</param>
        /// <param name="valid_">flag representing the validation state of the new instance</param>
        /// <param name="category_">The <see cref="DataItemCategory"/> the new instance is belonging to</param>
        public DataItemTemperatureOutletMaxCounterR(DataItemCollection itemCollection_, int value_, bool valid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.TEMPERATURE_OUTLET_MAX_COUNTER, value_, valid_, category_)
        {
            SetUIState(DataItem.EUiState.READ_ONLY, true);
        }

        /// <see cref="DataItem"/>
        public override string TranslatedName
        {
            get
            {
                return Name;
            }
        }

        /// <see cref="DataItem"/>
        public override string Description
        {
            get
            {
                return "Temperature Outlet Max Counter";
            }
        }

        /// <see cref="IDataCreator"/>
        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            DataItem result = null;
            DbString dbString = dataParams_.ValueAsString;

            object o = ConvertFromString(dbString);
            if (o != null)
            {
                result = new DataItemTemperatureOutletMaxCounterR(ItemCollection, (int)o, dataParams_.Valid, dataParams_.Category);
            }

            return result;
        }

        string IMeasureUnitGet.MeasureUnit
        {
            get { return String.Empty; }
        }
    }
    #endregion

    #region DataItemTemperatureOutletMaxDateR
    [Serializable]
    [ReadOnly(true)]
    public class DataItemTemperatureOutletMaxDateR : DataItemDateTime, IDataCreator
    {
        private DataItemTemperatureOutletMaxDateR()
            : this(null, TaldetecDateOnly.GetEmpty(), false, null)
        {
        }

        /// <summary>
        /// Instanciates a new <see cref="DataItemTemperatureOutletMaxDateR"/>
        /// </summary>
        /// <param name="itemCollection_">The <see cref="DataItemCollection"/> the instance is belonging to</param>
        /// <param name="value_">DataItem value</param>
        /// <param name="valid_">flag representing the validation state of the new instance</param>
        /// <param name="category_">The <see cref="DataItemCategory"/> the new instance is belonging to</param>
        public DataItemTemperatureOutletMaxDateR(DataItemCollection itemCollection_, TaldetecDateTime value_, bool valid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.TEMPERATURE_OUTLET_MAX_DATE, value_, valid_, category_)
        {
            SetUIState(EUiState.READ_ONLY, true);
        }

        /// <see cref="DataItem"/>
        public override string TranslatedName
        {
            // This returns a fixed string instead of Name, so the displayed name does not follow
            // whatever Name provides.
            get { return "TemperatureOutletMaxDate"; }
        }

        /// <see cref="DataItem"/>
        public override string Description
        {
            get { return "Temperature Outlet Max Date"; }
        }

        /// <see cref="IDataCreator"/>
        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            DataItem result = null;
            DbString dbString = dataParams_.ValueAsString;

            object o = ConvertFromString(dbString);
            if (o != null)
            {
                result = new DataItemTemperatureOutletMaxDateR(ItemCollection, (TaldetecDateTime)o, dataParams_.Valid, dataParams_.Category);
            }

            return result;
        }
    }
    #endregion

    #region DataItemTemperatureOutletMaxR
    [Serializable]
    [ReadOnly(true)]
    [FormatValue(DecimalPlaces = 1)]
    public class DataItemTemperatureOutletMaxR : DataItemTemperatureDoubleConvertion10, IDataCreator
    {
        private DataItemTemperatureOutletMaxR() : this(null, 0, false, null) { }

        /// <summary>
        /// Instanciates a new <see cref="DataItemTemperatureOutletMaxR"/>
        /// </summary>
        /// <param name="itemCollection_">The <see cref="DataItemCollection"/> the instance is belonging to</param>
        /// <param name="value_">DataItem value</param>
        /// <param name="valid_">flag representing the validation state of the new instance</param>
        /// <param name="category_">The <see cref="DataItemCategory"/> the new instance is belonging to</param>
        public DataItemTemperatureOutletMaxR(DataItemCollection itemCollection_, int value_, bool valid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.TEMPERATURE_OUTLET_MAX, value_, valid_, category_)
        {
            SetUIState(DataItem.EUiState.READ_ONLY, true);
        }

        /// <see cref="DataItem"/>
        public override string TranslatedName
        {
            get
            {
                // This returns a fixed string instead of Name, the same as the outlet maximum
                // date.
                return "TemperatureOutletMax";
            }
        }

        /// <see cref="DataItem"/>
        public override string Description
        {
            get
            {
                return "Outlet temperature max";
            }
        }

        /// <see cref="IDataCreator"/>
        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            DataItem result = null;
            DbString dbString = dataParams_.ValueAsString;

            object o = ConvertFromString(dbString);
            if (o != null)
            {
                result = new DataItemTemperatureOutletMaxR(ItemCollection, (int)o, dataParams_.Valid, dataParams_.Category);
            }

            return result;
        }
    }
    #endregion

    #endregion

    #endregion
}
