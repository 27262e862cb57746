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
	/// It must be created fresh for each call to GetConverter().
	/// </summary>
	public class IntegerDoubleConverter
		: DoubleValueConverter
	{
		#region Overrides

		/// <summary>
		/// Parses as double and rounds halves away from zero, e.g. 2.5 gives 3 and -2.5 gives -3.
		/// </summary>
		public override object ConvertFrom(ITypeDescriptorContext context_,
			CultureInfo culture_, object value_
		)
		{
			object convertedValue = base.ConvertFrom(context_, culture_, value_);
			if (convertedValue != null)
			{
				// The base converter returns a double here, so the cast holds.
				double val = (double)convertedValue;
				return (int)Math.Round(val, MidpointRounding.AwayFromZero);
			}
			else
			{
				return (null);
			}
		}

		public override object ConvertTo(ITypeDescriptorContext context_, 
			CultureInfo culture_, object value_, Type destType_
		)
		{
			// this method converts the value into a string
			// check possible solutions that could be done by base type
			object obj = null;
			if (value_ != null)
			{
				obj = TypeConverterHelper.ConvertTo(value_, culture_, destType_);
			}

			if (destType_ == typeof(string))
			{
				DataItemValueBase dataItemValue = value_ as DataItemValueBase;
				if ((obj != null) && (dataItemValue != null))
				{
					if (!dataItemValue.Valid)
					{
						obj = dataItemValue.GetInvalidValueRepresentation();
					}
					else
					{
						FormatValueAttribute fa = TypeConverterHelper.GetAttribute(value_, 
							typeof(FormatValueAttribute), false
						) 
						as FormatValueAttribute;

						// Two decimal places unless the value's format attribute says otherwise.
						int decimalPlaces = 2;  // standard case
						if (fa != null)
						{
							decimalPlaces = fa.DecimalPlaces;
						}
						double val = (double)Convert.ChangeType(dataItemValue.Value, typeof(double));
						obj = Utils.FormatDouble(val, decimalPlaces);
					}
				}
			}

			if (obj == null)
			{
				obj = base.ConvertTo(context_, culture_, value_, destType_);
			}
			return (obj);
		}
		#endregion Overrides
	}
}
