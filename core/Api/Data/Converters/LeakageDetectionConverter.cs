/*
 * Shows the hour count of an integer data item as a text such as 'off' or 'from 3 hours on'. Every
 * other conversion goes through the integer drop-down converter.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Data.Converters
{
	public class LeakageDetectionConverter
		: IntegerConverterDropDown
	{
		#region Overrides
		public override object ConvertTo(ITypeDescriptorContext context_, 
			CultureInfo culture_, object value_, Type destinationType_
		)
		{
			// The base result is kept in every case except a DataItemInteger converted to string.
			object result = base.ConvertTo(context_, culture_, value_, destinationType_);
			DataItemInteger item = value_ as DataItemInteger;
			if ((destinationType_ == typeof(string)) && (item != null))
			{
				int val = item.ItemValue;
				result = BuildStringFromHours(val);
			}
			return result;
		}
		#endregion Overrides

		#region BuildStringFromHours
		public static string BuildStringFromHours(int hours_)
		{
			string result;
			// Zero and one get their own texts. Any other value, negatives included, fills the
			// format, so 5 gives 'from 5 hours on' with the default text.
			if (hours_ == 0)
			{
				result = ml.ml_string (551, "off");
			}
			else if (hours_ == 1)
			{
				result = ml.ml_string (553, "from 1 hour on");
			}
			else
			{
				string fmt = ml.ml_string (552, "from {0} hours on");
				result = String.Format (fmt, hours_);
			}
			return result;
		}
		#endregion BuildStringFromHours
	}
}
