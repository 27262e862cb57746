/*
 * Holds optional output formatting for statistic values: a divisor, a number of decimal places and
 * a measure unit. The extension methods apply it so that unset fields leave the data value's own
 * settings in force. The defaults mean "not specified": Divider 1 divides by nothing,
 * DecimalPlaces -1 defers to the value, and an empty unit defers to other sources.
 */
using Taldetec.Api.Data;
using Taldetec.Api.Logging;
using Taldetec.Api.Mbus;
using Taldetec.Api.Mbus.ValuesCommon;
using Taldetec.Api.Mbus.ValuesDateTime;

namespace Taldetec.Plugins.Device.Data.DataGeneratorHelpers
{
    public class OutputFormatSpecifier
    {
        public int DecimalPlaces { get; set; }
        public int Divider { get; set; }
        public string MeasureUnit { get; set; }

        public bool HasMeasureUnit => MeasureUnit != null && MeasureUnit.Length > 0;

        public bool HasDivider => Divider != 1;

        /// <summary>
        /// Zero counts as specified, so a format with 0 decimal places overrides the value's own
        /// count.
        /// </summary>
        public bool HasDecimalPlaces => DecimalPlaces >= 0;

        public OutputFormatSpecifier()
        {
            DecimalPlaces = -1;
            Divider = 1;
            MeasureUnit = string.Empty;
        }

        public override string ToString()
        {
            return $"Div={Divider}, Dec={DecimalPlaces}, MUnit={MeasureUnit}";
        }
    }

    public static class OutputFormatSpecifierExtension
    {
        /// <summary>
        /// A null format, a divider of 1 or a divider of 0 leaves the value unchanged. Example:
        /// 2500 with Divider 1000 gives 2.5.
        /// </summary>
        public static double ApplyDivider(this OutputFormatSpecifier fmt_, double dataValue_)
        {
            var resValue = dataValue_;
            if (fmt_ != null && fmt_.HasDivider)
            {
                if (fmt_.Divider != 0)
                {
                    resValue = resValue / fmt_.Divider;
                }
            }
            return resValue;
        }

        /// <summary>
        /// The format's count wins when it is 0 or more, otherwise the value's own count is used.
        /// With no value and no format count the result is 0.
        /// </summary>
        public static int GetDecimalPlaces(this OutputFormatSpecifier fmt_, MbusValue mbusValue_)
        {
            int decimalPlaces = 0;
            if (mbusValue_ != null)
            {
                 decimalPlaces = mbusValue_.DecimalPlaces;
            }
            if (fmt_ != null && fmt_.HasDecimalPlaces)
            {
                decimalPlaces = fmt_.DecimalPlaces;
            }
            return decimalPlaces;
        }
    }
}
