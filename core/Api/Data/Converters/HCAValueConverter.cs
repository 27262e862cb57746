/*
 * Converts numbers held in DataItemHCA items to and from text, DbString and ExportString.
 * ConvertTo lets TypeConverterHelper try first, then formats the item with its own DecimalPlaces
 * or its invalid representation. ConvertFrom parses text through the base DoubleConverter and
 * DbString data through ToMeterValue, and IsValid accepts single typed characters of a number.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Tools;

namespace Taldetec.Api.Data.Converters
{
	public class HCAValueConverter : DoubleConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context_, Type destType_)
		{
			if (destType_ == typeof(String))
			{
				return true;
			}
			if (destType_ == typeof(DbString))
			{
				return true;
			}
			return base.CanConvertFrom(context_, destType_);
		}
		public override bool CanConvertTo(ITypeDescriptorContext context_, Type sourceType_)
		{
			if (sourceType_ == typeof(DbString) || sourceType_ == typeof(ExportString))
			{
				return true;
			}
			return base.CanConvertTo(context_, sourceType_);
		}

		public override object ConvertTo(ITypeDescriptorContext context_, CultureInfo culture_, object value_, Type destType_)
		{
			object ret = null;

			if (value_ != null)
			{
				ret = TypeConverterHelper.ConvertTo(value_, culture_, destType_);
			}

			var item = value_ as DataItemHCA;
			// An invalid item gets its invalid representation whatever destType_ is. A valid but
			// undefined item gets it for String and ExportString.
			if (item != null)
			{
				if (item.Valid)
				{
					if (destType_ == typeof(String) || destType_ == typeof(ExportString))
					{
						if (item.Undefined)
						{
							ret = item.GetInvalidValueRepresentation();
						}
						else
						{
							ret = item.ItemValue.FormatDouble(item.DecimalPlaces);
						}
					}
					else if (destType_ == typeof(DbString))
					{
						// DbString output uses the item's decimal places, no metric prefix and its
						// MaxValue.
						ret = item.ItemValue.ToExString(item.DecimalPlaces, Metric.EMetricPrefix.None, 0, item.MaxValue);
					}
				}
				else
				{
					ret = item.GetInvalidValueRepresentation();
				}
			}

			if (ret == null)
			{
				ret = base.ConvertTo(context_, culture_, value_, destType_);
			}

			return ret;
		}

		protected virtual object GetValue(ITypeDescriptorContext context_, CultureInfo culture_, object value_)
		{
			object ret = null;

			// Parsing is left to DoubleConverter.ConvertFrom, and the result is unboxed as a
			// double.
			var baseRes = base.ConvertFrom(context_, culture_, value_);
			if (baseRes != null)
			{
				double doubleVal = (double)baseRes;
				ret = doubleVal;
			}

			return ret;
		}

		public override object ConvertFrom(ITypeDescriptorContext context_, CultureInfo culture_, object value_)
		{
			if (value_ == null)
			{
				return null;
			}

			object ret = null;

			string stringVal = value_ as string;
			DbString dbSval = value_ as DbString;
			if (stringVal != null)
			{
				stringVal = stringVal.Trim();

				// Text is converted only with a property descriptor; without one the result is
				// null.
				if ((context_ != null) && (context_.PropertyDescriptor != null))
				{
					ret = GetValue(context_, culture_, stringVal);
				}
			}
			else if (dbSval != null)
			{
				// A DbString without data throws instead of returning null.
				if (dbSval.Data == null)
				{
					throw new ArgumentNullException("value_", "(DbString).Data");
				}
				stringVal = dbSval.Data.Trim();
				ret = stringVal.ToMeterValue();
			}


			return ret;
		}

		public override bool IsValid(ITypeDescriptorContext context_, Object value_)
		{
			bool valid = base.IsValid(context_, value_);

			// A char passes if it is a digit, 'e' or 'E', or the first char of the current
			// culture's decimal separator ('.' if that is empty). Any other value keeps the base
			// DoubleConverter verdict.
			if (value_ is char)
			{
				char c = (char)value_;
				char decimalSeperator = '.';

				valid = char.IsDigit(c);

				string decSeperatorString = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;
				if (decSeperatorString.Length > 0)
				{
					decimalSeperator = decSeperatorString[0];
				}

				if (!valid)
				{
					valid = (char.ToUpper(c) == 'E') || (c == decimalSeperator);
				}
			}

			return valid;
		}

	}
}
