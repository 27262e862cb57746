/*
 * Shows an integer counting hundredths of an hour as hours and minutes text, leaving other
 * conversions to its base.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Taldetec.Api.Data.DataItems;

namespace Taldetec.Api.Data.Converters
{
	public class Hour100DecimalDurationFromIntegerConverter : DecimalPointFromIntegerConverterBase
	{
		public override object ConvertTo(ITypeDescriptorContext context_, CultureInfo culture_, object value_, Type destType_)
		{
			object ret = null;

			if (value_ != null)
			{
				ret = TypeConverterHelper.ConvertTo(value_, culture_, destType_);
			}

			if (destType_ == typeof(string))
			{
				if (ret != null)
				{
					DataItemInteger item = value_ as DataItemInteger;
					if (item != null)
					{
						if (!item.Valid)
						{
							ret = item.GetInvalidValueRepresentation();
						}
						else
						{

							// The hours are the truncated quotient and the remainder is scaled
							// from hundredths to minutes. For example, 250 gives 2.5, so 2 hours,
							// and 50 * 60 / 100 = 30 minutes, giving "2 h, 30 min".
							double loadAsDouble = item.ItemValue / 100.0;
							int hoursVal = (int)Math.Truncate(loadAsDouble);
							int minutesVal = item.ItemValue % 100 * 60 / 100;
							ret = String.Format("{0} h, {1} min", hoursVal, minutesVal);
						}
					}
				}
			}

			if (ret == null)
			{
				ret = base.ConvertTo(context_, culture_, value_, destType_);
			}

			return ret;
		}
	}
}
