namespace Taldetec.Api.Data.Converters
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using Taldetec.Api.Data.DataItems;

    /// <summary>
    /// Converter of integer items whose value holds a number with a fixed count of decimal
    /// places (hundredths by default): 250 is shown as 2.50. Database and export text keep the
    /// plain integer (IntegerConverter).
    /// </summary>
    public abstract class DecimalPointFromIntegerConverterBase : IntegerConverter
    {
        #region properties

        /// <summary>
        /// Count of decimal places the integer value holds.
        /// </summary>
        protected virtual int DecimalPlaces
        {
            get { return 2; }
        }

        #endregion

        #region methods

        public override object ConvertTo(ITypeDescriptorContext context_, CultureInfo culture_, object value_, Type destType_)
        {
            DataItemInteger item = value_ as DataItemInteger;
            if (destType_ == typeof(string) && item != null && item.Valid && !item.Undefined)
            {
                decimal number = item.ItemValue;
                for (int i = 0; i < DecimalPlaces; i++)
                {
                    number /= 10;
                }

                return number.ToString("F" + DecimalPlaces, culture_ ?? CultureInfo.CurrentCulture);
            }

            return base.ConvertTo(context_, culture_, value_, destType_);
        }

        #endregion
    }
}
