/*
 * Converts month statistic items for display, database storage and export, and parses them back.
 * ConvertTo hands ExportString to the base converter. For other targets it runs a default
 * conversion, then lets a DataItemMonthValue override it, and falls back to the base converter
 * when nothing came out. ConvertFrom trims its input and parses plain strings through GetValue and
 * DbString data through the month value parser; any other input gives null.
 */
using System;
using System.ComponentModel;
using System.Globalization;

using Taldetec.Api.Data;
using Taldetec.Api.Data.Converters;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Tools;


namespace Taldetec.Plugins.Device.Data.Converters
{
    public class MonthStatisticValueConverter : HCAValueConverter
    {
        public override Object ConvertTo(ITypeDescriptorContext context_, CultureInfo culture_, Object value_, Type destType_)
        {
            Object retVal = null;
            // Export text is left entirely to the base converter.
            if (destType_ == typeof(ExportString))
            {
                retVal = base.ConvertTo(context_, culture_, value_, destType_);
            }
            else
            {
                if (value_ != null)
                {
                    // let default implementation determine target value
                    retVal = TypeConverterHelper.ConvertTo(value_, culture_, destType_);
                }
                // For month items the default result is replaced; an invalid item gives its
                // invalid-value text whatever the target type.
                var monthValue = value_ as DataItemMonthValue;
                if (monthValue != null)
                {
                    if (monthValue.Valid)
                    {
                        if (destType_ == typeof(String))
                        {
                            // String output is replaced only when the default conversion returned
                            // something. An Undefined item then shows its invalid-value text
                            // instead of the number formatted to its decimal places.
                            if (retVal != null)
                            {
                                if (monthValue.Undefined)
                                {
                                    retVal = monthValue.GetInvalidValueRepresentation();
                                }
                                else
                                {
                                    retVal = Utils.FormatDouble(monthValue.ItemValue, monthValue.DecimalPlaces);
                                }
                            }
                        }
                        else if (destType_ == typeof(DbString))
                        {
                            // The database text carries the value with its decimal places, no
                            // metric prefix, the item's maximum value and its date.
                            retVal = Convertor.ToExString(monthValue.ItemValue, monthValue.DecimalPlaces, Metric.EMetricPrefix.None, 0, monthValue.MaxValue, monthValue.Date);
                        }
                    }
                    else
                    {
                        retVal = monthValue.GetInvalidValueRepresentation();
                    }
                }
                // The base converter is the last resort for anything still unconverted, including
                // a null value_.
                if (retVal == null)
                {
                    retVal = base.ConvertTo(context_, culture_, value_, destType_);
                }
            }
            return retVal;
        }

        public override Object ConvertFrom(ITypeDescriptorContext context_, CultureInfo culture_, Object value_)
        {
            Object retVal = null;
            var strVal = value_ as String;
            if (strVal != null)
            {
                string trimmedVal = strVal.Trim();
                // Without a context and a property descriptor, a string converts to null.
                if (context_ != null)
                {
                    if (context_.PropertyDescriptor != null)
                    {
                        retVal = GetValue(context_, culture_, trimmedVal);
                    }
                }
            }
            else
            {
                var dbsVal = value_ as DbString;
                if (dbsVal != null)
                {
                    // A DbString without data is rejected with ArgumentNullException.
                    if (dbsVal.Data == null)
                    {
                        throw new ArgumentNullException("value_", "dbs.Data");
                    }
                    string trimmedVal = dbsVal.Data.Trim();
                    retVal = Convertor.ToMeterValueMonth(trimmedVal);
                }
            }
            return retVal;
        }
    }
}
