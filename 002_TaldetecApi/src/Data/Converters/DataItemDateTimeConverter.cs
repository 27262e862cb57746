using System;
using System.ComponentModel;
using System.Globalization;
using Taldetec.Api.Core;
using Taldetec.Api.Data.DataItems;

namespace Taldetec.Api.Data.Converters
{
    /// <summary>
    /// Converter of date and time items (DataItemDateTime). Display text follows the culture.
    /// Database and export text is culture free and gives the same value back:
    /// "2023-12-31", "13:45:00.000" or "2023-12-31 13:45:00.000", "$" for the meter's special
    /// value and "" for an empty date; ";i=n" adds the date intervals (e.g. every year) and
    /// ";e=n" the expected parts when they differ from the parts present.
    /// </summary>
    public class DataItemDateTimeConverter : TypeConverter
    {
        #region fields

        private const string SpecialValueText = "$";
        private const string IntervalsTag = "i=";
        private const string ExpectedTag = "e=";

        #endregion

        #region methods

        public override bool CanConvertTo(ITypeDescriptorContext context_, Type destType_)
        {
            if (destType_ == typeof(string) || destType_ == typeof(DbString) || destType_ == typeof(ExportString))
            {
                return true;
            }

            return base.CanConvertTo(context_, destType_);
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context_, Type srcType_)
        {
            if (srcType_ == typeof(string) || srcType_ == typeof(DbString) || srcType_ == typeof(ExportString))
            {
                return true;
            }

            return base.CanConvertFrom(context_, srcType_);
        }

        /// <summary>
        /// Converts a date item, a TaldetecDateTime or a DateTime to display text (string) or to
        /// database or export text.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context_, CultureInfo culture_, object value_, Type destType_)
        {
            bool toStore = destType_ == typeof(DbString) || destType_ == typeof(ExportString);
            if (destType_ != typeof(string) && !toStore)
            {
                return base.ConvertTo(context_, culture_, value_, destType_);
            }

            DataItemDateTime item = value_ as DataItemDateTime;
            if (item != null)
            {
                if (!toStore)
                {
                    return TypeConverterHelper.ConvertTo(item, culture_, false, destType_);
                }

                return item.Undefined ? string.Empty : ToStoreText(item.ItemValue);
            }

            TaldetecDateTime dateTime = value_ as TaldetecDateTime;
            if (value_ is DateTime)
            {
                dateTime = new TaldetecDateTime((DateTime)value_);
            }

            if (dateTime != null)
            {
                return toStore ? ToStoreText(dateTime) : dateTime.ToString();
            }

            if (value_ == null)
            {
                return string.Empty;
            }

            return base.ConvertTo(context_, culture_, value_, destType_);
        }

        /// <summary>
        /// Gives the TaldetecDateTime of database or export text; a string is read as such text
        /// first and else as a date (and time) in the culture.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context_, CultureInfo culture_, object value_)
        {
            CommonDataString stored = value_ as CommonDataString;
            if (stored != null)
            {
                return FromStoreText(stored.Data);
            }

            string text = value_ as string;
            if (text == null)
            {
                return base.ConvertFrom(context_, culture_, value_);
            }

            TaldetecDateTime result = FromStoreText(text);
            if (result != null)
            {
                return result;
            }

            DateTime dateTime;
            if (DateTime.TryParse(text.Trim(), culture_ ?? CultureInfo.CurrentCulture, DateTimeStyles.None, out dateTime))
            {
                TaldetecDateTime.EPartsIncluded parts = text.IndexOf(':') >= 0
                    ? TaldetecDateTime.EPartsIncluded.DateTime
                    : TaldetecDateTime.EPartsIncluded.DateOnly;
                return new TaldetecDateTime(dateTime, parts);
            }

            throw new FormatException(string.Format("'{0}' is no date.", text));
        }

        /// <summary>
        /// Culture free text of a date value (see the class description).
        /// </summary>
        public static string ToStoreText(TaldetecDateTime value_)
        {
            if (value_ == null || value_.IsEmpty)
            {
                return string.Empty;
            }

            string text;
            if (value_.IsSpecialValue)
            {
                text = SpecialValueText;
            }
            else
            {
                bool hasDate = (value_.PartsIncluded & TaldetecDateTime.EPartsIncluded.DateOnly) != 0;
                bool hasTime = (value_.PartsIncluded & TaldetecDateTime.EPartsIncluded.TimeOnly) != 0;
                string date = string.Format(CultureInfo.InvariantCulture, "{0:D4}-{1:D2}-{2:D2}", value_.Year, value_.Month, value_.Day);
                string time = string.Format(CultureInfo.InvariantCulture, "{0:D2}:{1:D2}:{2:D2}.{3:D3}", value_.Hour, value_.Minute, value_.Second, value_.Millisecond);
                text = hasDate && hasTime ? date + " " + time : (hasTime ? time : date);
            }

            if (value_.DateIntervals != TaldetecDateTime.EDateIntervals.NoIntervals)
            {
                text += ";" + IntervalsTag + ((int)value_.DateIntervals).ToString(CultureInfo.InvariantCulture);
            }

            if (value_.PartsExpected != value_.PartsIncluded)
            {
                text += ";" + ExpectedTag + ((int)value_.PartsExpected).ToString(CultureInfo.InvariantCulture);
            }

            return text;
        }

        /// <summary>
        /// The value of culture free text; an empty value for null or blank text, null for text
        /// in another form.
        /// </summary>
        public static TaldetecDateTime FromStoreText(string text_)
        {
            if (string.IsNullOrWhiteSpace(text_))
            {
                return TaldetecDateTime.GetEmpty();
            }

            string[] parts = text_.Trim().Split(';');
            int year = 1, month = 1, day = 1, hour = 0, minute = 0, second = 0, millisecond = 0;
            var included = TaldetecDateTime.EPartsIncluded.EmptyDateTime;
            bool special = parts[0] == SpecialValueText;

            if (!special)
            {
                foreach (string token in parts[0].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] fields = token.Split('-', ':', '.');
                    int[] numbers = new int[fields.Length];
                    for (int i = 0; i < fields.Length; i++)
                    {
                        if (!int.TryParse(fields[i], NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out numbers[i]))
                        {
                            return null;
                        }
                    }

                    if (token.IndexOf(':') >= 0 && (fields.Length == 3 || fields.Length == 4))
                    {
                        hour = numbers[0];
                        minute = numbers[1];
                        second = numbers[2];
                        millisecond = fields.Length == 4 ? numbers[3] : 0;
                        included |= TaldetecDateTime.EPartsIncluded.TimeOnly;
                    }
                    else if (token.IndexOf('-', 1) > 0 && fields.Length == 3)
                    {
                        year = numbers[0];
                        month = numbers[1];
                        day = numbers[2];
                        included |= TaldetecDateTime.EPartsIncluded.DateOnly;
                    }
                    else
                    {
                        return null;
                    }
                }
            }

            var intervals = TaldetecDateTime.EDateIntervals.NoIntervals;
            TaldetecDateTime.EPartsIncluded? expected = null;
            for (int i = 1; i < parts.Length; i++)
            {
                int number;
                string tag = parts[i].Trim();
                if (tag.StartsWith(IntervalsTag) && int.TryParse(tag.Substring(IntervalsTag.Length), NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
                {
                    intervals = (TaldetecDateTime.EDateIntervals)number;
                }
                else if (tag.StartsWith(ExpectedTag) && int.TryParse(tag.Substring(ExpectedTag.Length), NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
                {
                    expected = (TaldetecDateTime.EPartsIncluded)number;
                }
                else
                {
                    return null;
                }
            }

            var value = new DateTimeUnsafe(year, month, day, hour, minute, second, millisecond);
            var result = new TaldetecDateTime(value, included, intervals);
            if (special)
            {
                result.SetSpecialValue();
            }

            if (expected.HasValue)
            {
                result.PartsExpected = expected.Value;
            }

            return result;
        }

        #endregion
    }
}
