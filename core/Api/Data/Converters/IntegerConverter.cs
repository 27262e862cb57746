using System;
using System.ComponentModel;
using System.Globalization;
using System.Threading;

using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Extensions;
using Taldetec.Api.Tools;

namespace Taldetec.Api.Data.Converters
{
	/// <summary>
	/// This wrapper takes care of the max/min value checks. 
	/// It must be created fresh for each call to GetConverter() .
	/// </summary>
	public class IntegerConverter
		: System.ComponentModel.Int32Converter
	{
		#region Overrides

		#region CanConvertTo
		public override bool CanConvertTo(ITypeDescriptorContext context_, Type destType_)
		{
			// this method returns true if the input value can be converted from an int 
			// into a destination type
			bool ret = false;

			// check for converting us into a string
			if ((destType_ == typeof(string))
			|| (destType_ == typeof(DbString))
			|| (destType_ == typeof(ExportString)))
			{
				ret = true;
			}
			// check for converting us into a number
			else if (destType_ == typeof(int))
			{
				ret = true;
			}
			else if (destType_ == typeof(decimal))
			{
				ret = true;
			}
			// see if the base object can handle it
			else
			{
				ret = base.CanConvertTo(context_, destType_);
			}
			return (ret);
		}
		#endregion CanConvertTo

		#region CanConvertFrom
		public override bool CanConvertFrom(ITypeDescriptorContext context_, Type srcType_)
		{
			// this method returns true if the input value can be converted from a string
			// into an int
			bool ret = false;

			if ((srcType_ == typeof(string))
			|| (srcType_ == typeof(DbString))
			|| (srcType_ == typeof(ExportString)))
			{
				ret = true;
			}
			else if (srcType_ == typeof(int))
			{
				ret = true;
			}
			else if (srcType_ == typeof(decimal))
			{
				ret = true;
			}
			else
			{
				ret = base.CanConvertFrom(context_, srcType_);
			}

			return (ret);
		}
		#endregion CanConvertFrom

		#region ConvertTo
		public override object ConvertTo(ITypeDescriptorContext context_, 
			CultureInfo culture_, object objValue_, Type destType_
		)
		{
			// this method converts an int into a string
			// validate the destination type
			object obj = null;
			if (objValue_ != null)
			{
				obj = TypeConverterHelper.ConvertTo(objValue_, culture_, destType_);
			}
			
			if ((destType_ == typeof(string))
			|| (destType_ == typeof(DbString))
			|| (destType_ == typeof(ExportString)))
			{
				// Extra formatting only applies to data items whose generic conversion succeeded.
				if ((obj != null) && (objValue_ is DataItemValueBase))
				{
					FormatValueAttribute fa;
					// Without a context the format attribute is looked up on the value itself.
					if (context_ == null)
					{
						fa = TypeConverterHelper.GetFormatValueAttribute(objValue_);
					}
					else
					{
						fa = TypeConverterHelper.GetFormatValueAttribute(context_);
					}
					DataItemValueBase dataItem = (DataItemValueBase)objValue_;
					// Undefined or invalid items show the invalid marker, so zero fill is never
					// applied to them.
					if (dataItem.Undefined || !dataItem.Valid)
					{
						obj = dataItem.GetInvalidValueRepresentation();
					}
					else if ((fa != null) && (fa.ZeroFill))
					{
						// Pads with leading zeros up to the attribute's place count, e.g. "7" with
						// 3 places becomes "007".
						obj = Utils.FillWithLeadingNull((string)obj, fa.SummaryPlaces);
					}
				}
			}
			else if (destType_ == typeof(DataItemInteger) 
			||		 destType_ == typeof(decimal))
			{
				// specifically handle DataItemInteger type to convert into a decimal object type
				DataItemValueBase dataItemValue = objValue_ as DataItemValueBase;
				if (dataItemValue != null)
				{
					// Data items and plain ints are widened to decimal; other values fall through
					// to the base converter.
					obj = Convert.ToDecimal(dataItemValue.Value);
				}
				else if (objValue_ is int)
				{
					obj = Convert.ToDecimal(objValue_);
				}
			}
			if (obj == null)
			{
				obj = base.ConvertTo(context_, culture_, objValue_, destType_);
			}
			return (obj);
		}
		#endregion ConvertTo

		#region ConvertFrom
		/// <summary>
		/// Parses a string, DbString or ExportString to an int, trims it, and yields 0 for null or
		/// blank input, and for unparsable input without a property descriptor (stored text), whose
		/// conversion error is swallowed; with one (an entry in a row) the error is thrown.
		/// </summary>
		protected virtual object GetValue(ITypeDescriptorContext context_, CultureInfo culture_, 
			object objValue_
		)
		{
			int tmp = 0;

			if (objValue_ != null)
			{
				try
				{
					object result = null;
					DbString infoV2 = objValue_ as DbString;
					ExportString exportV2 = objValue_ as ExportString;
					string value = objValue_ as string;
					string strValue = null;
					if (infoV2 != null)
					{
						strValue = infoV2.Data;
					}
					else if (exportV2 != null)
					{
						strValue = exportV2.Data;
					}
					else if (value != null)
					{
						strValue = value;
					}

					if (strValue != null)
					{
						if (!String.IsNullOrWhiteSpace(strValue)) 
						{
							strValue = strValue.Trim();
							result = base.ConvertFrom(context_, culture_, strValue);
						}
					}
					else
					{
						result = base.ConvertFrom(context_, culture_, objValue_);
					}

					if (result != null)
					{
						// The base Int32Converter returns an int here, so the cast holds.
						tmp = (int)result;
					}
				}
				catch when (context_ == null || context_.PropertyDescriptor == null)
				{
					// nop
				}
			}

			// Range checks only run for values coming with a property descriptor whose finish
			// check mode is on; grid edits are checked later.
			bool checkValues = false;
			PropertyDescriptor descriptor = null;
			if (context_ != null)
			{
				// why this? if value from PropertyEditor (e.g. value changed in proprty grid)
				// PropertyDescriptor is always null
				// if value from XML, PropertyDescriptor holds a valid value
				descriptor = context_.PropertyDescriptor;
				if (descriptor != null)
				{
					// if the FinishCheck property is true then we validate the input ranges;
					// user's editing values don't get checked until they click OK to wait to
					// put error dialogs on the screen
					checkValues = TypeConverterHelper.GetFinishCheckMode(descriptor);
				}
			}
			if (checkValues)
			{
				IntegerValueCheckerAttribute check = 
					TypeConverterHelper.GetValueCheckerAttribute(context_) 
				as IntegerValueCheckerAttribute;

				if (check != null)
				{
					// Checks the parsed value; a parse error has been thrown before.
					TypeConverterHelper.DoIntegerMinMaxCheck(check, descriptor.DisplayName, tmp);
				}
			}

			return (tmp);
		}

		public override object ConvertFrom(ITypeDescriptorContext context_, 
			CultureInfo culture_, object objValue_
		)
		{
			// Null in gives null out, not 0.
			if (objValue_ == null) return null;

			// this method converts a string value into an int
			// if the value string starts with '%', it is stripped from the string; 
			//   e.g. sometimes we get the '%' from a control and we don't automatically 
			//   put it in the UI
			// if the string value has alpha characters, it's rejected
			object convertedValue = null;
			string strValue = objValue_ as string;
			DbString infoV2 = objValue_ as DbString;
			ExportString exportV2 = objValue_ as ExportString;
			DataItemValueBase dataItemValue = objValue_ as DataItemValueBase;

			if (strValue != null)
			{	
				// Every '%' is removed, not only a leading one, so "5%" and "%5" both give 5.
				strValue = strValue.Replace("%", string.Empty);
				strValue = strValue.Trim();
				//Integer range
				if (context_ != null && context_.PropertyDescriptor != null) 
				{
					PropertyDescriptor descriptor = context_.PropertyDescriptor;

					bool checkValues = TypeConverterHelper.GetFinishCheckMode(descriptor);

					if (checkValues) 
					{
						IntegerValueCheckerAttribute check = 
							TypeConverterHelper.GetValueCheckerAttribute(context_) 
						as IntegerValueCheckerAttribute;

						// The text itself is checked before parsing when finish check mode is on.
						TypeConverterHelper.DoDefaultCheck(check, descriptor.DisplayName,
							strValue
						);
					}

					// if exception is thrown, do not catch here but instead in application main 
					// event handler which catches events and show exception message.
					// by not adding any try/catch-clause here the application exits, which
					// is not the case if we do try/catch here.
					convertedValue = GetValue(context_, culture_, strValue);
				}
				else
				{
					// Without a property descriptor no range check runs and an unparsable string
					// gives null.
					int value;
					bool isNumber = Int32.TryParse(strValue, out value);
					if (isNumber)
					{
						convertedValue = Convert.ToInt32(strValue);
					}
				}
			}
			else if (infoV2 != null)
			{
				// to support general Int types within DataItemV2
				convertedValue = GetValue(context_, culture_, infoV2.Data);
			}
			else if (exportV2 != null)
			{
				convertedValue = GetValue(context_, culture_, exportV2.Data);
			}
			else if (objValue_ is int)
			{
				// support for passing Int32's directly into 'setters'.
				convertedValue = objValue_;
			}
			else if ( objValue_ is decimal )
			{
				// Decimals are rounded to the nearest int by Convert; out of range values throw
				// OverflowException.
				convertedValue = Convert.ToInt32(objValue_);
			}
			else if (dataItemValue != null)
			{
				DataItemInteger dataItemInteger = dataItemValue as DataItemInteger;
				if (dataItemInteger != null)
				{
					convertedValue = dataItemInteger.ItemValue;
				}
				else
				{
					DataItemValue<int> dataItemValueInteger = dataItemValue as DataItemValue<int>;
					if (dataItemValueInteger != null)
					{
						convertedValue = dataItemValueInteger.ItemValue;
					}
					else
					{
						// The dataItemValue original value may be in double
						DataItemDouble dataItemDouble = dataItemValue as DataItemDouble;
						if (dataItemDouble != null)
						{
							convertedValue = Convert.ToInt32(dataItemDouble.ItemValue);
						}
						else
						{
							DataItemValue<double> dataItemValueDouble = dataItemValue as DataItemValue<double>;
							if (dataItemValueDouble != null)
							{
								convertedValue = Convert.ToInt32(dataItemValueDouble.ItemValue);
							}
						}
					}
				}
			}
			// Other types give null rather than an exception.
			return (convertedValue);
		}
		#endregion ConvertFrom

		#region IsValid
		/// <summary>
		/// Single chars are judged alone during typing; other values go through default and min/max
		/// checks when a checker attribute and descriptor exist.
		/// </summary>
		public override bool IsValid(ITypeDescriptorContext context_, object objValue_)
		{
			// this method returns true if the input value is valid
			// strings containing any alphabetic character are not valid
			bool ret = true;
						
			// special case for single characters;
			// these are are sent by the editor as the user types a single char
			if (objValue_ is char)
			{
				char val = (char)objValue_;
				// all chars are illegal, except digits, 'x' and hex digits
				ret = char.IsDigit(val);
				if (!ret)
				{
					// Hex digits and 'x' are allowed so hex literals can be typed.
					ret = (char.ToUpper(val) == 'X') 
						|| (char.ToUpper(val) == 'A')
						|| (char.ToUpper(val) == 'B')
						|| (char.ToUpper(val) == 'C')
						|| (char.ToUpper(val) == 'D')
						|| (char.ToUpper(val) == 'E')
						|| (char.ToUpper(val) == 'F');
				}
			}
			else if (objValue_ != null)
			{
				int value = 0;
				string strValue = string.Empty;

				string stringObj = objValue_ as string;
				if (stringObj != null)
				{
					// An unparsable string throws here when the context has a property
					// descriptor; without one it becomes 0, and no range check runs.
					value = (int)GetValue(context_, null, stringObj);
					strValue = (string)stringObj;
				}
				else if (objValue_ is int)
				{
					value = (int)objValue_;
					strValue = value.ToString(CultureInfo.InvariantCulture);
				}
				else if (objValue_ is decimal)
				{
					value = decimal.ToInt32((decimal)objValue_);
					strValue = value.ToString(CultureInfo.InvariantCulture);
				}
				else if (objValue_ is DataItemInteger)
				{
					value = ((DataItemInteger)objValue_).ItemValue;
					strValue = objValue_.ToString();
				}

				ValueCheckerAttribute check = 
					TypeConverterHelper.GetValueCheckerAttribute(context_);

				if (check != null) 
				{
					// A non-null checker implies a non-null context here.
					PropertyDescriptor descriptor = context_.PropertyDescriptor;

					if (descriptor != null)
					{
						string name = descriptor.DisplayName;

						TypeConverterHelper.DoDefaultCheck(check, name, strValue);

						ret = TypeConverterHelper.DoIntegerMinMaxCheck(check, name, value);
					}
				}				
			}
			return (ret);
		}

		/// <summary>
		/// Sets the flag for a typed char: digits, 'E' for an exponent, and the first char of the
		/// current culture's decimal separator, with '.' as fallback.
		/// </summary>
		protected void IsCharValid(object value_, ref bool ret_)
		{
			// special case for single characters;
			// these are are sent by the editor as the user types a single char
			if (value_ is char)
			{
				char val = (char) value_;
				char decimalSeperator = '.';
				ret_ = char.IsDigit(val);
				string sepStr = Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator;
				if (sepStr.Length > 0)
				{
					decimalSeperator = sepStr[0];
				}
				if (!ret_)
					ret_ = (char.ToUpper(val) == 'E') || (val == decimalSeperator);
			}
		}
		#endregion IsValid

		#endregion Overrides
	}
}
