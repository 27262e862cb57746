/*
 * Converts input for a weighting factor: DbString text in invariant format becomes a double
 * reparsed through the given culture, while other input goes through the base double converter and
 * becomes an integer count of hundredths.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Taldetec.Api.Data.DataItems;

namespace Taldetec.Api.Data.Converters
{
	public class WeightingFactorDoubleConverter : DoubleValueConverter
	{
		/// <summary>
		/// Umwandlung in "internes" Datenformat
		/// </summary>
		/// <param name="context_">Kontext</param>
		/// <param name="culture_">Culture-Info</param>
		/// <param name="value_">Quellwert</param>
		public override object ConvertFrom(ITypeDescriptorContext context_, CultureInfo culture_, object value_)
		{
			object o = null;
			var value2Conv = value_ as DbString;
			if (value2Conv != null) {
				// => expliziter double-Value
				if (culture_ != null) {
					o = double.Parse(value2Conv.Data, CultureInfo.InvariantCulture).ToString(culture_);
					o = Convert.ToDouble(o, culture_);
				}
			}

			// Also reached for a DbString when culture_ is null.
			if (o == null) {
				var oVal = base.ConvertFrom(context_, culture_, value_);
				if (oVal != null) {
					double dblOVal = (double)oVal;
					// Midpoints round to even, e.g. 0.125 gives 12.5, stored as 12.
					return (int)Math.Round(dblOVal * 100, MidpointRounding.ToEven);
				}
			}
			return o;
		}
	}
}
