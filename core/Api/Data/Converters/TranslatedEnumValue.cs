using System;
using System.Globalization;
using Taldetec.Api.Common;
using Taldetec.Api.Extensions;

namespace Taldetec.Api.Data.Converters
{
	/// <summary>
	/// Klasse für die Darstellung der internen Enum-Werte einer Enum-element-Klasse
	/// </summary>
	[Serializable]
	public sealed class TranslatedEnumValue :
			IComparable<TranslatedEnumValue>, IComparable,
			IEquatable<TranslatedEnumValue>
	{
		#region Properties

		/// <summary>
		/// Enum-Wert
		/// </summary>
		public Enum EnumValue { get; private set; }

		/// <summary>
		/// Übersetzter Text zu EnumValue
		/// </summary>
		public string Text { get; private set; }

		/// <summary>
		/// Culture-Info für Text
		/// </summary>
		public CultureInfo Culture { get; private set; }

		#endregion

		#region Construction

		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="enumVal_">Enum-Wert</param>
		/// <param name="text_">Zu Enum-Wert gehörender übersetzter Text</param>
		/// <param name="ci_">CultureInfo für Text (wenn null, dann AppCulture)</param>
		public TranslatedEnumValue(Enum enumVal_, string text_, CultureInfo ci_ = null)
		{
			// Culture falls back to the application culture read at construction time, so a later
			// language switch does not change it.
			EnumValue = enumVal_;
			Text = text_;
			Culture = ci_ ?? AppGlobalization.AppCulture;
		}

		#endregion

		#region Public Methods

		public override string ToString()
		{
			return Text;
		}

		/// <summary>
		/// Orders by text ignoring case first, then ordinal as a tie-break, so texts differing only
		/// in case still get a fixed order. A null counts as smaller.
		/// </summary>
		public int CompareTo(TranslatedEnumValue other_)
		{
			if (other_ == null) {
				return 1;
			}

			int compareValue = string.Compare(Text, other_.Text, StringComparison.OrdinalIgnoreCase);
			if (0 == compareValue) {
				compareValue = string.Compare(Text, other_.Text, StringComparison.Ordinal);
			}
			return compareValue;
		}

		/// <summary>
		/// Null sorts first. Any object that is not a TranslatedEnumValue sorts after this one.
		/// </summary>
		public int CompareTo(object obj_)
		{
			if (obj_ == null) {
				return 1;
			}

			var other = obj_ as TranslatedEnumValue;
			if (other == null) {
				return -1;
			}

			var cmpToRes = CompareTo(other);
			return cmpToRes;
		}

		/// <summary>
		/// Equality uses only the translated text, ignoring case, not EnumValue or Culture. Use
		/// EnumValueEquals to compare the underlying values.
		/// </summary>
		public bool Equals(TranslatedEnumValue other_)
		{
			if (other_ == null) {
				return false;
			}

			bool eq = string.Equals(Text, other_.Text, StringComparison.OrdinalIgnoreCase);
			return eq;
		}

		public override bool Equals(object obj_)
		{
			return Equals(obj_ as TranslatedEnumValue);
		}

		public override int GetHashCode()
		{
			return Text == null ? 0 : StringComparer.OrdinalIgnoreCase.GetHashCode(Text);
		}

		/// <summary>
		/// Equals-Methode bezogen auf EnumValue
		/// </summary>
		public bool EnumValueEquals(TranslatedEnumValue other_)
		{
			if (other_ == null) {
				return false;
			}

			// Compares the numeric values from ToUInt64, not the enum types, so members of
			// different enums with the same number count as equal.
			ulong val = EnumValue.ToUInt64(0);
			ulong valOther = other_.EnumValue.ToUInt64(0);
			if (val == valOther) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Equals-Methode bezogen auf EnumValue
		/// </summary>
		public bool EnumValueEquals(Enum enumVal_)
		{
			if (enumVal_ == null) {
				return false;
			}

			// Same numeric comparison as above, against a bare enum value.
			ulong val = EnumValue.ToUInt64(0);
			ulong valOther = enumVal_.ToUInt64(0);
			if (val == valOther) {
				return true;
			}
			return false;
		}

		#endregion
	}
}
