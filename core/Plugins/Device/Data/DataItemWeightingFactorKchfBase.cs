/*
 * Abstract base for double-valued KCHF factors, with a checker range of 0.8 to 1.67 and two
 * decimal places. The constructor normalizes the incoming value once, scaling down by 100 any
 * value above the upper limit, before DataItemDouble stores it. Reads of Value are rounded to two
 * places, and ToString formats that rounded value. Writes go through ConvertToType, and a null
 * write falls back to InitValue.
 */
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.MultiLang;
using System;

namespace Taldetec.Plugins.Device.Data
{
    /// <summary>
    /// Implements KCHF-value data item.
    /// lblKCHF<br/>
    /// Identifies: KW<br/>
    /// lblKCHF
    /// </summary>
    [FormatValue(ZeroFill = false, SummaryPlaces = 4, DecimalPlaces = 2)]
    [DoubleValueChecker(MinValue = 0.8, MaxValue = 1.67, MaxSymbols = 4, DecimalPlaces = 2)]
    public abstract class DataItemWeightingFactorKchfBase : DataItemDouble
    {
        /// <summary>
        /// Upper bound shared with the DoubleValueChecker. ConvertFromOlderVersions treats anything
        /// above it as a value stored scaled by 100.
        /// </summary>
        public const double MaxValidValue = 1.67;

        protected DataItemWeightingFactorKchfBase(DataItemCollection itemCollection_, EDataItem id_, double value_, bool valid_, DataItemCategory category_) :
            base(itemCollection_, id_, ConvertFromOlderVersions(value_), valid_, category_)
        { }

        /// <summary>
        /// Applied only in the constructor, not in the Value setter. Example: 120 becomes 1.2,
        /// while 1.67 and 0 pass unchanged because the test is strictly greater than.
        /// </summary>
        private static double ConvertFromOlderVersions(double value_)
        {
            if (value_ > MaxValidValue)
            {
                value_ /= 100;
            }
            return value_;
        }

        /// -------------------------------------------------------------------------------------------
        /// <summary>
        /// Formats a value into a string using a specified format provider.
        /// </summary>
        /// <returns>
        /// The value in string format.
        /// </returns>
        /// -------------------------------------------------------------------------------------------
        public override string ToString(IFormatProvider formatProvider_)
        {
            // A null Value yields an empty string instead of failing on the cast.
            var ret = string.Empty;
            if (Value != null)
            {
                // Uses the rounded getter result, so a stored 1.236 prints as 1.24 in the
                // provider's number style. No fixed format string is applied here.
                ret = ((double)Value).ToString(formatProvider_);
            }
            return ret;
        }

        /// -------------------------------------------------------------------------------------------
        /// <summary>Gets or sets device specific value</summary>
        /// -------------------------------------------------------------------------------------------
        public override object Value
        {
            get
            {
                if (base.Value == null)
                {
                    return null;
                }
                // Rounds only on read, and the stored base value keeps full precision. Example:
                // 1.234 reads as 1.23.
                return Math.Round((double)base.Value, 2);
            }
            set
            {
                double t;
                if (value != null)
                {
                    // A non-null value that ConvertToType rejects is silently ignored and leaves
                    // the previous value in place.
                    if (ConvertToType(value, out t))
                    {
                        base.Value = t;
                    }
                }
                else
                {
                    // Null resets the value to InitValue. An exception is raised only if InitValue
                    // also fails to convert.
                    if (ConvertToType(InitValue, out t))
                    {
                        base.Value = t;
                    }
                    else
                    {
                        throw new ArgumentException("Value must be an double!");
                    }
                }
            }
        }

        /// -------------------------------------------------------------------------------------------
        /// <summary>Gets data item name</summary>
        /// -------------------------------------------------------------------------------------------
        public override string TranslatedName
        {
            get
            {
                //lblKCHF
                return MultiLangBase<ml>.ml_string(4012, "KCHF - value");
            }
        }

        public override string Description
        {
            get
            {
                //lblWeightingFactorKchfR
                return MultiLangBase<ml>.ml_string(4013, "Specifies the evaluation factor in single-sensor operation.");
            }
        }
    }

}
