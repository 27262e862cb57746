/*
 * Formats an integer data item whose value holds hours times 100 as a time text, with the last two
 * digits as hundredths of an hour. Other destinations, and values the helper could not convert,
 * fall back to the decimal-point base converter.
 */
using System;
using System.Globalization;
using System.ComponentModel;

using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Tools;

namespace Taldetec.Api.Data.Converters
{
	public class Hour100DurationFromIntegerConverter
		: DecimalPointFromIntegerConverterBase
	{
		#region Overrides
		public override object ConvertTo(ITypeDescriptorContext context_, 
			CultureInfo culture_, object value_, Type destType_
		)
		{
			// check possible solutions that could be done by base type
			object obj = null;
			if (value_ != null)
			{
				obj = TypeConverterHelper.ConvertTo(value_, culture_, destType_);
			}

			if (destType_ == typeof(string))
			{
				// This branch runs only when the helper produced a result, and for a data item
				// that result is replaced below.
				if (obj != null)
				{
					DataItemValueBase item = value_ as DataItemValueBase;
					if (item != null)
					{
						if (!item.Valid)
						{
							obj = item.GetInvalidValueRepresentation();
						}
						else
						{
							// convert internal value into hours and minutes
							int hours = (int)item.Value/100;
							int minutes = (int)item.Value%100;
							// The remainder is scaled from hundredths of an hour to minutes. For
							// example, 250 gives 2 hours and 50/100*60 = 30 minutes, so the time
							// is 2:30.
							TimeSpan ts = new TimeSpan(0, hours, (int)((double)minutes/100.0*60.0), 0);

							// convert into time representation
							obj = TaldetecDateTimeFormatHelper.FormatTime(ts, null);
						}
					}
				}
			}
			if (obj == null)
			{
				obj = base.ConvertTo(context_, culture_, value_, destType_);
			}
			return obj;
		}
		#endregion Overrides
	}
}
