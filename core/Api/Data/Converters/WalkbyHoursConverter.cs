/*
 * Turns an integer data item into display text of a start and a stop time joined by " - ", with
 * the stop time computed from the stored start; every other conversion comes from the drop-down
 * integer base converter.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Tools;

namespace Taldetec.Api.Data.Converters
{
	/// <summary>
	/// Auswertung für Werte in NVR-3584
	/// </summary>
	public class WalkbyHoursConverter : IntegerConverterDropDown
	{
		#region Implementation - TypeConverter overrides

		/// <summary>
		/// Ausgabe der ganzzahlige Zeit als zusammengesetzte hh:mm - hh:mm-String
		/// </summary>
		public override object ConvertTo(ITypeDescriptorContext context_, CultureInfo culture_, object value_, Type destinationType_)
		{
			// The base result is computed first and remains the answer unless the string case
			// below replaces it.
			object o = base.ConvertTo(context_, culture_, value_, destinationType_);
			var dataIntVal = value_ as DataItemInteger;
			if (destinationType_ == typeof (string) && dataIntVal != null) {
				// string zusammenbauen
				int startTime = dataIntVal.ItemValue;
				int endTime = StartStopTimeCalculator.CalculateStopTime(startTime);
				string localStart = DateTimeHelper.GetLocalTimeString(startTime);
				string localEnd = DateTimeHelper.GetLocalTimeString(endTime);
				string compound = string.Format("{0} - {1}", localStart, localEnd);
				o = compound;
			}
			return o;
		}

		#endregion
	}
}
