using System;
using System.ComponentModel;
using System.Globalization;

using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Tools;

namespace Taldetec.Api.Data.Converters
{
	/// <summary>
	/// This wrapper takes care of the max/min value checks. 
	/// It must be created fresh for each call to GetConverter() .
	/// </summary>
	public class MyIntConverter
		: System.ComponentModel.Int32Converter
	{	
		#region Overrides

		#region CanConvertTo
		/// <summary>
		/// Adds DbString as a target on top of the base Int32Converter targets.
		/// </summary>
		public override bool CanConvertTo(ITypeDescriptorContext context_, Type destinationType_)
		{
			// this method returns true if the input value can be converted from an int 
			// into a destination type
			bool ret = base.CanConvertTo(context_, destinationType_);
			if (destinationType_ == typeof(DbString))
			{
				ret = true;
			}
			return ret;
		}
		#endregion CanConvertTo

		#region CanConvertFrom
		public override bool CanConvertFrom(ITypeDescriptorContext context_, Type sourceType_)
		{
			// this method returns true if the input value can be converted from a string
			// into an int
			if ((sourceType_ == typeof(string)) || (sourceType_ == typeof(DbString)))
			{
				return true;
			}
			return base.CanConvertFrom(context_, sourceType_);
		}
		#endregion CanConvertFrom

		#region ConvertFrom
		protected virtual object GetValue(ITypeDescriptorContext context_, CultureInfo culture_, 
			object value_
		)
		{
			object result = base.ConvertFrom(context_, culture_, value_);
			if (result != null)
			{
				int i32Val = (int)result;
				return i32Val;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// Plain strings are only converted with a context and property descriptor; otherwise they
		/// give null.
		/// </summary>
		public override object ConvertFrom(ITypeDescriptorContext context_, CultureInfo culture_, 
			object value_
		)
		{
			// this method cnverts a string value into an int
			object convertedValue = null;
			string str = value_ as string;
			// A string with a null context goes to the else branch and, not being a DbString,
			// gives null.
			if (str != null && context_ != null)
			{
				string value = str.Trim();

				if (context_.PropertyDescriptor != null)
				{
					bool checkValues = TypeConverterHelper.GetFinishCheckMode(context_.PropertyDescriptor);

					if (checkValues)
					{
						// A direct cast, so a checker of another kind throws InvalidCastException
						// here.
						IntegerValueCheckerAttribute check = 
							(IntegerValueCheckerAttribute)TypeConverterHelper.GetValueCheckerAttribute(context_);

						TypeConverterHelper.DoDefaultCheck(check, context_.PropertyDescriptor.DisplayName,
							value
						);
					}

					// if exception is thrown, do not catch here but instead in application main 
					// event handler which catches events and show exception message.
					// by not adding any try/catch-clause here the application exits, which
					// is not the case if we do try/catch here.
					convertedValue = GetValue(context_, culture_, str);
				}
			}
			else
			{
				DbString infoV2 = value_ as DbString;
				if (infoV2 != null)
				{
					convertedValue = GetValue(context_, culture_, infoV2.Data);
				}
			}
			return convertedValue;
		}
		#endregion ConvertFrom

		#region IsValid
		/// <summary>
		/// The base check result stands for values that are neither chars nor strings.
		/// </summary>
		public override bool IsValid(ITypeDescriptorContext context_, object value_)
		{
			// this method returns true if the input value is valid
			// strings containing any alphabetic character are not valid
			bool ret = base.IsValid(context_, value_);
						
			// special case for single characters;
			// these are are sent by the editor as the user types a single char
			if (value_ is char)
			{
				char val = (char)value_;
				// all chars are illegal, except digits, 'x' and hex digits
				ret = char.IsDigit(val);
				if (!ret)
				{
					ret = (char.ToUpper(val) == 'X') 
						|| (char.ToUpper(val) == 'A')
						|| (char.ToUpper(val) == 'B')
						|| (char.ToUpper(val) == 'C')
						|| (char.ToUpper(val) == 'D')
						|| (char.ToUpper(val) == 'E')
						|| (char.ToUpper(val) == 'F');
				}
			}
			else if (value_ is string)
			{
				// A base parse error throws here rather than returning false; a null result also
				// throws on the cast.
				int value = (int)GetValue(context_, null, value_);
				IntegerValueCheckerAttribute check = 
					(IntegerValueCheckerAttribute)TypeConverterHelper.GetValueCheckerAttribute(context_);

				if (check != null && context_.PropertyDescriptor != null) 
				{
					TypeConverterHelper.DoDefaultCheck(check, context_.PropertyDescriptor.DisplayName,
						(string)value_
					);

					ret = TypeConverterHelper.DoIntegerMinMaxCheck(check, 
						context_.PropertyDescriptor.DisplayName, value
					);
				}
			}
			return ret;
		}
		#endregion IsValid

		#endregion Overrides
	}

}
