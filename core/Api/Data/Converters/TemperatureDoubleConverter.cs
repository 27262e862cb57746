/*
 * Parses a temperature through DoubleValueConverter and rounds it to a whole int with halves going
 * away from zero, so a parsed 21.5 gives 22 and -21.5 gives -22.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace Taldetec.Api.Data.Converters
{
    public class TemperatureDoubleConverter : DoubleValueConverter
    {
        public override object ConvertFrom(ITypeDescriptorContext context_, CultureInfo culture_, object value_)
        {
            object retObj = base.ConvertFrom(context_, culture_, value_);
            if (retObj != null)
            {
                double doubleDeg = (double)retObj;
                return (int)Math.Round(doubleDeg, MidpointRounding.AwayFromZero);
            }
            else
                return null;
        }
    }
}
