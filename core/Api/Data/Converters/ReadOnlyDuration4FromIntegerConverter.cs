/*
 * Shows an integer data item that counts four-minute units as hours-and-minutes text, and reads
 * input back through the inherited GetValue. ConvertTo first asks TypeConverterHelper, rewrites
 * string output for a DataItemInteger, and falls back to MyIntConverter when nothing was produced.
 * ConvertFrom checks string input only when a property descriptor exists and finish-check mode is
 * on.
 */
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data.DataItems;
using System;
using System.ComponentModel;
using System.Globalization;

namespace Taldetec.Api.Data.Converters
{
    public class ReadOnlyDuration4FromIntegerConverter : MyIntConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context_, CultureInfo culture_, object value_, Type destType_)
        {
            object ReturnValue = null;
            if (value_ != null)
            {
                ReturnValue = TypeConverterHelper.ConvertTo(value_, culture_, destType_);
            }
            if (destType_ == typeof(string))
            {
                // The hours-and-minutes text replaces the helper's result only when the helper
                // returned something and the value is a DataItemInteger; otherwise the helper's
                // result stands.
                if (ReturnValue != null)
                {
                    DataItemInteger dataItemInt = value_ as DataItemInteger;
                    if (dataItemInt != null)
                    {
                        if (!dataItemInt.Valid)
                        {
                            ReturnValue = dataItemInt.GetInvalidValueRepresentation();

                        }
                        else
                        {
                            // Example: ItemValue 40 gives 160 minutes, 2.666… hours, 2 whole hours
                            // and a remainder of 0.666…·60 = 40, so the text is "2 h, 40 min";
                            // rounding absorbs floating-point error in the remainder.
                            int minute = dataItemInt.ItemValue * 4;
                            double hours = minute / 60.0;
                            int hours_ = (int)Math.Truncate(hours);
                            double rest = hours - hours_;
                            int minutes_ = (int)Math.Round(rest * 60);
                            ReturnValue = string.Format("{0} h, {1} min", hours_, minutes_);
                        }

                    }

                }
            }
            if (ReturnValue == null)
            {
                ReturnValue = base.ConvertTo(context_, culture_, value_, destType_);
            }
            return ReturnValue;
        }


        public override object ConvertFrom(ITypeDescriptorContext context_, CultureInfo culture_, object value_)
        {
            object ReturnValue = null;
            string strValue = value_ as string;
            if (strValue != null)
            {
                string retTxt = strValue.Trim();

                // Without a context or property descriptor string input returns null.
                if (context_ != null && context_.PropertyDescriptor != null)
                {
                    PropertyDescriptor propDesc = context_.PropertyDescriptor;
                    bool finishCheckMode = TypeConverterHelper.GetFinishCheckMode(propDesc);
                    if (finishCheckMode)
                    {
                        // The direct cast requires the property's checker to be an
                        // IntegerValueCheckerAttribute; any other checker type throws
                        // InvalidCastException.
                        IntegerValueCheckerAttribute chkAttr = (IntegerValueCheckerAttribute)TypeConverterHelper.GetValueCheckerAttribute(context_);
                        TypeConverterHelper.DoDefaultCheck(chkAttr, propDesc.DisplayName, retTxt);
                    }
                    // The untrimmed strValue is parsed; the trimmed text serves only the check
                    // above.
                    ReturnValue = GetValue(context_, culture_, strValue);
                }
            }
            else if (value_ is DbString)
            {
                // A DbString bypasses the context and finish-check tests and is parsed from its
                // Data directly; other input types return null.
                ReturnValue = GetValue(context_, culture_, ((DbString)value_).Data);
            }
            return ReturnValue;
        }
    }
}
