/*
 * Converts between doubles and the strings, DbString values, integer types and data items used
 * when editing properties. ConvertFrom turns text into a double, and when a property descriptor is
 * present it also runs the min/max check of a DoubleValueCheckerAttribute. ConvertTo lets
 * TypeConverterHelper convert first, then reformats data items as text using the decimal places of
 * a FormatValueAttribute. GetValue is the shared step that unwraps a data item or parses text into
 * a double, and ConvertTo, ConvertFrom and IsValid all use it.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Threading;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Tools;

namespace Taldetec.Api.Data.Converters
{
	public class DoubleValueConverter : DoubleConverter
	{
		public override bool CanConvertFrom(ITypeDescriptorContext context_, Type srcType_)
		{
			if (
				(srcType_ == typeof(DbString)) ||
				(srcType_ == typeof(string)) ||
				(srcType_ == typeof(Int32)) ||
				(srcType_ == typeof(UInt32)) ||
				(srcType_ == typeof(Int16)) ||
				(srcType_ == typeof(UInt16)) ||
				(srcType_ == typeof(double)) ||
				(srcType_ == typeof(float))
				) return true;

			return base.CanConvertFrom(context_, srcType_);
		}
		public override bool CanConvertTo(ITypeDescriptorContext context_, Type destType_)
		{
			var  b = base.CanConvertTo(context_, destType_);
			// DbString is added to whatever the base DoubleConverter reports, so callers will ask
			// ConvertTo for it.
			if (destType_ == typeof(DbString))
			{
				b = true;
			}
			return b;
		}

		public override object ConvertTo(ITypeDescriptorContext context_, CultureInfo culture_, object value_, Type destType_)
		{
			object ret = null;

			if (value_ != null)
			{
				// The helper gets the first try, and base.ConvertTo runs only when the helper
				// yields null (including for a null value_). In that case no decimal-place
				// formatting is applied.
				ret = TypeConverterHelper.ConvertTo(value_, culture_, destType_);
			}

			if (ret == null)
			{
				ret = base.ConvertTo(context_, culture_, value_, destType_);
			}
			else
			{
				// An attribute on the property in context wins; the value's own attribute is
				// consulted only when the context has none.
				FormatValueAttribute formatValueAttribute =
						TypeConverterHelper.GetFormatValueAttribute(context_);

				if (formatValueAttribute == null)
				{
					formatValueAttribute = TypeConverterHelper.GetFormatValueAttribute(value_);
				}

				DataItemValueBase item = value_ as DataItemValueBase;
				// Formatting happens only when an attribute is found, the value is a data item and
				// text is requested; otherwise the helper's result is returned unchanged.
				if ((formatValueAttribute != null) && (item != null))
				{
					if (destType_ == typeof(string))
					{
						object convertedval = GetValue(context_, culture_, value_);

						double dblVal = Convert.ToDouble(convertedval);

						if (item.Undefined)
						{
							ret = item.GetInvalidValueRepresentation();
						}
						else
						{
							ret = dblVal.FormatDouble(formatValueAttribute.DecimalPlaces);
						}
					}
				}
			}


			return ret;
		}

		/// <summary>
		/// Resolves value_ to a boxed double or null. A data item yields its Value as is and a
		/// double passes through. Float, the integer types, strings (via Utils.ParseDouble) and
		/// DbString data are converted, and any other type yields null.
		/// </summary>
		protected virtual object GetValue(ITypeDescriptorContext context_, CultureInfo culture_, object value_)
		{
			object ret = null;

			if (value_ is DataItemValueBase)
			{

				DataItemValueBase valueclass = value_ as DataItemValueBase;
				if (valueclass != null)
				{
					ret = valueclass.Value;
				}
			}
			else if (value_ is double)
			{
				double dblVal_ = (double)value_;
				ret = dblVal_;
			}

			// This chain starts a new if; a data item or double matches none of its types, so the
			// result set above stays.
			if (value_ is float)
			{
				ret = Convert.ToDouble((float)value_);
			}
			else if (value_ is string)
			{
				ret = Utils.ParseDouble((string)value_);
			}
			else if (value_ is DbString)
			{
				ret = ((DbString)value_).Data.ToDouble();
			}
			else if (value_ is Int16)
			{
				ret = Convert.ToDouble((Int16)value_);
			}
			else if (value_ is UInt16)
			{
				ret = Convert.ToDouble((UInt16)value_);
			}
			else if (value_ is Int32)
			{
				ret = Convert.ToDouble((Int32)value_);
			}
			else if (value_ is UInt32)
			{
				ret = Convert.ToDouble((UInt32)value_);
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
			if (stringVal != null)
			{
				stringVal = stringVal.Trim();

				if ((context_ != null) && (context_.PropertyDescriptor != null))
				{
					PropertyDescriptor pD = context_.PropertyDescriptor;
					bool enforceFinish = pD.GetFinishCheckMode();

					// With a property context the text goes through GetValue. A
					// DoubleValueCheckerAttribute on the property then has its min/max rule
					// applied to the parsed number under the property's display name.
					ret = GetValue(context_, culture_, stringVal);

					DoubleValueCheckerAttribute doubleValueCheckerAttr =
						TypeConverterHelper.GetValueCheckerAttribute(context_) as DoubleValueCheckerAttribute;
					if (doubleValueCheckerAttr != null)
					{
						TypeConverterHelper.DoDoubleMinMaxCheck(doubleValueCheckerAttr, pD.DisplayName, Convert.ToDouble(ret));
					}
				}
				else
				{
					double val;
					// Without a context, text that double.TryParse rejects under the current
					// culture yields null rather than an exception.
					bool bsuccess = double.TryParse(stringVal, out val);
					if (bsuccess)
					{
						ret = stringVal.ToDouble();
					}
				}
			}
			else if (value_ is DbString)
			{
				ret = ((DbString)value_).Data.ToDouble();
			}
			else if (value_ is double)
			{
				ret = value_;
			}
			else if (value_ is float)
			{
				ret = Convert.ToDouble((float)value_);
			}
			else if (value_ is Int16)
			{
				ret = Convert.ToDouble((Int16)value_);
			}
			else if (value_ is UInt16)
			{
				ret = Convert.ToDouble((UInt16)value_);
			}
			else if (value_ is Int32)
			{
				ret = Convert.ToDouble((Int32)value_);
			}
			else if (value_ is UInt32)
			{
				ret = Convert.ToDouble((UInt32)value_);
			}


			// ret is still null for any type no branch matches, because base.ConvertFrom is never
			// consulted.
			return ret;
		}

		public override bool IsValid(ITypeDescriptorContext context_, Object value_)
		{
			bool valid = false;

			if (value_ != null)
			{
				valid = base.IsValid(context_, value_);

				// A single char is judged as a keystroke: a digit, 'e' or 'E', or the first
				// character of the current thread culture's decimal separator (falling back to
				// '.'). Under a culture using ',' the comma passes and '.' does not.
				if (value_ is char)
				{
					char c = (char)value_;
					char decimalSeperator = '.';

					valid = char.IsDigit(c);

					string decSeperatorString = Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;
					if (decSeperatorString.Length > 0)
					{
						decimalSeperator = decSeperatorString[0];
					}

					if (!valid)
					{
						valid = (char.ToUpper(c) == 'E') || (c == decimalSeperator);
					}
				}
				else
				{
					double dblVal = 0;
					string sval = string.Empty;
					string stringVal = value_ as string;
					if (stringVal != null)
					{
						dblVal = (double)GetValue(context_, null, stringVal);
						sval = stringVal;
					}
					else if (value_ is double)
					{
						dblVal = (double)value_;
						sval = dblVal.ToString(CultureInfo.InvariantCulture);
					}
					else if (value_ is DataItemDouble)
					{
						dblVal = ((DataItemDouble)value_).ItemValue;
						sval = value_.ToString();
					}

					ValueCheckerAttribute valueCheckerAttr =
						TypeConverterHelper.GetValueCheckerAttribute(context_);
					// Without a ValueCheckerAttribute or property descriptor the base verdict
					// stands. Otherwise the default check runs on the text first, and the min/max
					// check on the number decides the result.
					if (valueCheckerAttr != null)
					{
						PropertyDescriptor pDescriptor = context_.PropertyDescriptor;
						if (pDescriptor != null)
						{
							string displayName = pDescriptor.DisplayName;
							TypeConverterHelper.DoDefaultCheck(valueCheckerAttr, displayName, sval);

							valid = TypeConverterHelper.DoDoubleMinMaxCheck(valueCheckerAttr, displayName, dblVal);
						}
					}
				}
			}

			return valid;
		}

	}
}
