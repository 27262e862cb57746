/*
 * Lets TypeConverter consumers such as a property grid show an MbusValue as text: CanConvertTo
 * reports string as a target, and ConvertTo answers that case with the value's ToExString result,
 * handing every other value or target to the base converter.
 */
namespace Taldetec.Api.Mbus
{
    using System;
    using System.ComponentModel;
    using System.Globalization;

    /// <summary>
    /// Shows an M-Bus value as its exchange text (ToExString), e.g. in a property grid.
    /// </summary>
    public class DataItemMbusValueConverter : TypeConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context_, Type destinationType_)
        {
            return destinationType_ == typeof(string) || base.CanConvertTo(context_, destinationType_);
        }

        public override object ConvertTo(ITypeDescriptorContext context_, CultureInfo culture_, object value_, Type destinationType_)
        {
            // The as-cast gives null for anything that is not an MbusValue, so such values fall
            // through to the base conversion.
            MbusValue mbusValue = value_ as MbusValue;
            if (destinationType_ == typeof(string) && mbusValue != null)
            {
                return mbusValue.ToExString();
            }

            return base.ConvertTo(context_, culture_, value_, destinationType_);
        }
    }
}
