using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Logging;
using log4net;

namespace Taldetec.Api.Data.Converters
{
	/// <summary>
	/// TypeConverter für NV/PDW-Users
	/// </summary>
	public class UserConverter : Int32Converter
	{
		#region Data Members

		/// <summary>
		/// Logger
		/// </summary>
		private readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof (UserConverter));

		#endregion

		#region Implementation - TypeConverter overrides

		/// <summary>
		/// Liefert Inidkator, ob gegebener Converter Standard-Typ-Werte enthält
		/// </summary>
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context_)
		{
			// Together with GetStandardValuesExclusive, the editor offers a list and allows only
			// its entries.
			return true;
		}

		/// <summary>
		/// Liefert Indikator, ob Liste von der der gegebene Converter enthält, exklusiv 
		/// nur die Werte hat, die "erlaubt" sind.
		/// </summary>
		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context_)
		{
			return true;
		}

		/// <summary>
		/// Überprüft, ob gegebener Converter den Typertyp (2. Param.) verarbeiten kann.
		/// </summary>
		public override bool CanConvertTo(ITypeDescriptorContext context_, Type destType_)
		{
			if (destType_ == typeof (DbString)) {
				return true;
			}

			return base.CanConvertTo(context_, destType_);
		}

		/// <summary>
		/// Überprüft, ob gegebener Konverter den Sourcetyp (2. Param.) umwandeln kann.
		/// </summary>
		public override bool CanConvertFrom(ITypeDescriptorContext context_, Type sourceType_)
		{
			if (sourceType_ == typeof (string) || sourceType_ == typeof (DbString)) {
				return true;
			}
			if (sourceType_ == typeof (int)) {
				return true;
			}

			return base.CanConvertFrom(context_, sourceType_);
		}

		public override object ConvertTo(ITypeDescriptorContext context_, CultureInfo culture_, object value_, Type destType_)
		{
			object o = null;

			// speziell für string/DbString
			if (value_ != null) {
				o = TypeConverterHelper.ConvertTo(value_, culture_, destType_);
			}
			// Only DataItemValueBase inputs get special string handling here. Any other input, or
			// a null result so far, goes to the Int32Converter base below.
			if (destType_ == typeof (string)) {
				// Default-Konvertierung von DataItemValuBase-Objekten in string kompliziert 
				// und zu aufwändig => Hier nur das Nötigste!

				var diVal = value_ as DataItemValueBase;
				if (o != null && diVal != null) {
					// Invalid items show their invalid-value text instead of a decoded user.
					if (!diVal.Valid) {
						Debug.Assert(diVal.GetInvalidValueRepresentation() == (o as string), "NOK");

						o = diVal.GetInvalidValueRepresentation();
					} else {
						// Die echte Klartext-Repräsentation des Wertes
						var userAsInt = (DataItemInteger)value_;
						// ItemValue is cast to ushort before decoding. In an unchecked context,
						// values outside 0 to 65535 keep only their low 16 bits.
						string userText = Convertor.DecodeUser((ushort)userAsInt.ItemValue);
						o = DataItemValueBase.AddPdwFakeTail(userText);
					}
				}
			}

			if (o == null) {
				o = base.ConvertTo(context_, culture_, value_, destType_);
			}
			return o;
		}

		/// <summary>
		/// Verarbeitet string direkt,
		/// DataItemsValueBase.Data wird ggf an Basisklasse weitergegeben
		/// </summary>
		protected object GetValue(ITypeDescriptorContext context_, CultureInfo culture_, object value_)
		{
			if (value_ == null) {
				return null;
			}
			object o = null;

			string logMsg = "UserConverter.GetValue: '{0}' ({1})";
			try {
				var convVal = value_ as DbString;
				var exportVal = value_ as ExportString;
				var strVal = value_ as string;
				string dataText = null;

				if (convVal != null) {
					dataText = convVal.Data;
					logMsg = string.Format(logMsg, dataText, "DbString");
				} else if (exportVal != null) {
					dataText = exportVal.Data;
					logMsg = string.Format(logMsg, dataText, "ExportString");
				} else if (strVal != null) {
					dataText = strVal;
					logMsg = string.Format(logMsg, dataText, "String");
				}

				// A DbString, ExportString or string is unwrapped to its text first. Any other
				// type goes to the base converter unchanged.
				bool dataTextOk = (dataText != null);
				if (dataTextOk) {
					// Empty or whitespace text means user 0 instead of a parse error.
					if (string.IsNullOrWhiteSpace(dataText)) {
						o = 0;
					} else {
						dataText = dataText.Trim();
						o = base.ConvertFrom(context_, culture_, dataText);
					}
				} else {
					logMsg = string.Format(logMsg, value_.ToString(), value_.GetType().Name);
					o = base.ConvertFrom(context_, culture_, value_);
				}
			} catch (System.Exception ex) {
				_log.Debug(logMsg, ex);
				o = null;
				// The failure is logged at debug level and then rethrown, so callers still see the
				// original exception.
				throw;
			}
			return o;
		}

		/// <summary>
		/// Umwandlung in "internes" Datenformat
		/// </summary>
		/// <param name="context_">Kontext</param>
		/// <param name="culture_">Culture-Info</param>
		/// <param name="value_">Quellwert (string, DbString oder int)</param>
		public override object ConvertFrom(ITypeDescriptorContext context_, CultureInfo culture_, object value_)
		{
			// Returns null for a string when there is no PropertyDescriptor in the context, and
			// for any type other than string, DbString or int.
			object o = null;
			var strVal = value_ as string;
			var convVal = value_ as DbString;

			if (strVal != null) {
				if (context_ != null && context_.PropertyDescriptor != null) {
					string unspaced = strVal;

					PropertyDescriptor descPropDesc = context_.PropertyDescriptor;
					bool doCheck = TypeConverterHelper.GetFinishCheckMode(descPropDesc);
					// The value check runs only when the property's finish-check mode is set. It
					// runs before encoding, so a failing check stops the conversion.
					if (doCheck) {
						ValueCheckerAttribute check = TypeConverterHelper.GetValueCheckerAttribute(context_);
						TypeConverterHelper.DoDefaultCheck(check, descPropDesc.DisplayName, unspaced);
					}

					int val = Convertor.EncodeUser(unspaced);
					o = val;
				}
			} else if (convVal != null) {
				// Da wird konvertiert

				try {
					// The DbString text goes through GetValue as a plain string, so whitespace
					// gives 0 and other text is parsed by the base Int32Converter.
					o = GetValue(context_, culture_, convVal.Data);
				} catch (SystemException ex) {
					string msg = "UserConverter.ConvertFrom: '{0}' (DbString)";
					msg = string.Format(msg, convVal.Data == null ? "<null>" : convVal.Data);

					_log.Debug(msg, ex);
					throw;
				}
			} else if (value_ is int) {
				// Hier ist schon alles in Ordnung => übernehmen
				o = value_;
			}
			return o;
		}

		/// <summary>
		/// Indikator, ob Textzeichen gültig ist
		/// </summary>
		public override bool IsValid(ITypeDescriptorContext context_, object value_)
		{
			bool valid = base.IsValid(context_, value_);
			// Single characters override the base result. Only digits and the letters X and A to
			// F, in either case, are accepted.
			if (value_ is char) {
				var chVal = (char)value_;
				valid = char.IsDigit(chVal);
				if (!valid) {
					valid = char.ToUpper(chVal) == 'X';
					valid = valid || char.ToUpper(chVal) == 'A';
					valid = valid || char.ToUpper(chVal) == 'B';
					valid = valid || char.ToUpper(chVal) == 'C';
					valid = valid || char.ToUpper(chVal) == 'D';
					valid = valid || char.ToUpper(chVal) == 'E';
					valid = valid || char.ToUpper(chVal) == 'F';
				}
			}
			return valid;
		}

		#endregion
	}
}
