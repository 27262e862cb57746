/*
 * Formats dates, times, day names and month names for a culture, and builds placeholder text for
 * empty or invalid dates and times. Each formatting method first resolves its IFormatProvider to a
 * DateTimeFormatInfo through GetDateTimeFormatInfo, which falls back to the application culture
 * when no provider is given. A custom format may contain the composite placeholder {0}, which is
 * replaced by the culture's escaped date or time separator before the format reaches DateTime or
 * DateTimeUnsafe. The placeholder dates instead take today's short date text in the current thread
 * culture and overwrite its digits.
 */
using System;
using System.Globalization;
using Taldetec.Api.Core;

namespace Taldetec.Api.Tools
{
    public static class TaldetecDateTimeFormatHelper
    {
        public static string GetDayOfWeekNameShort(this DayOfWeek dayOfWeek_, IFormatProvider fmtProvider_ = null)
        {
            var fmt = GetDateTimeFormatInfo(fmtProvider_);

            // The array is indexed by the enum value, which puts Sunday at 0, matching the order
            // of the culture's day name arrays.
            return fmt.AbbreviatedDayNames[(int)dayOfWeek_];
        }

        public static string GetDayOfWeekName(this DayOfWeek dayOfWeek_, IFormatProvider fmtProvider_ = null)
        {
            var fmt = GetDateTimeFormatInfo(fmtProvider_);

            return fmt.DayNames[(int)dayOfWeek_];
        }

        public static string GetMonthNameShort(int month_, IFormatProvider fmtProvider_ = null)
        {
            var fmt = GetDateTimeFormatInfo(fmtProvider_);
            var retVal = "none";
            // A month outside 1 to 12 returns the literal "none" instead of throwing.
            if (month_ >= 1 && month_ <= 12)
            {
                retVal = fmt.GetAbbreviatedMonthName(month_);
            }

            return retVal;
        }

        public static DateTimeFormatInfo GetDateTimeFormatInfo(IFormatProvider fmtProvider_ = null)
        {
            if (fmtProvider_ == null)
            {
                // With no provider, the application culture from AppGlobalization is used.
                fmtProvider_ = Api.Common.AppGlobalization.AppCulture;
            }

            var culture = fmtProvider_ as CultureInfo;
            var fmt = fmtProvider_ as DateTimeFormatInfo;

            if (fmt == null && culture != null)
            {
                // A neutral culture is replaced by the specific culture derived from its name, for
                // example "de" becomes "de-DE".
                if (culture.IsNeutralCulture)
                {
                    culture = CultureInfo.CreateSpecificCulture(culture.Name);
                }

                fmt = culture.DateTimeFormat;
            }

            // A provider that is neither a CultureInfo nor a DateTimeFormatInfo falls back to the
            // invariant format.
            if (fmt == null)
            {
                fmt = DateTimeFormatInfo.InvariantInfo;
            }

            return fmt;
        }

        public static string FormatDate(DateTime date_, IFormatProvider fmtProvider_ = null)
        {
            return FormatDate(null, date_, fmtProvider_);
        }

        public static string FormatDate(string format_, DateTime date_, IFormatProvider fmtProvider_ = null)
        {
            var fmt = GetDateTimeFormatInfo(fmtProvider_);

            if (string.IsNullOrEmpty(format_))
            {
                // Default case: Use ShortDatePattern

                format_ = fmt.ShortDatePattern;
            }
            else
            {
                // The format goes through string.Format, so {0} becomes a backslash plus the date
                // separator. For a culture using ".", "dd{0}MM{0}yyyy" becomes "dd\.MM\.yyyy", and
                // the backslash makes ToString print the separator literally. Any other braces in
                // the format must be doubled.
                format_ = ReplaceDateSeparator(format_, "\\", fmt);
            }

            var retVal = date_.ToString(format_, fmt);

            return retVal;
        }

        public static string FormatDate(string format_, DateTimeUnsafe dateUnsafe_, IFormatProvider fmtProvider_ = null)
        {
            if (dateUnsafe_ == null)
            {
                // A null value is formatted as DateTimeUnsafe.Empty, whose text comes from that
                // type.
                dateUnsafe_ = DateTimeUnsafe.Empty;
            }

            var fmt = GetDateTimeFormatInfo(fmtProvider_);

            if (string.IsNullOrEmpty(format_))
            {
                // Default case: Use ShortDatePattern

                format_ = fmt.ShortDatePattern;
            }
            else
            {
                format_ = ReplaceDateSeparator(format_, "\\", fmt);
            }

            var retVal = dateUnsafe_.ToString(format_, fmt);

            return retVal;
        }

        private static string ReplaceDateSeparator(string input_, string separatorPrefix_, IFormatProvider fmtProvider_ = null)
        {
            var fmt = GetDateTimeFormatInfo(fmtProvider_);

            var retVal = string.Format(input_, (separatorPrefix_ ?? string.Empty) + fmt.DateSeparator);

            return retVal;
        }

        public static string GetEmptyTime(IFormatProvider fmtProvider_ = null)
        {
            // Gives "--", the time separator and "--", for example "--:--" with ":".
            // GetInvalidTime below returns the same text.
            var sRetVal = ReplaceTimeSeparator("--{0}--", fmtProvider_);

            return sRetVal;
        }

        public static string GetInvalidTime(IFormatProvider fmtProvider_ = null)
        {
            var sRetVal = ReplaceTimeSeparator("--{0}--", fmtProvider_);

            return sRetVal;
        }

        public static string FormatTime(DateTime time_, IFormatProvider fmtProvider_ = null)
        {
            return FormatTime(null, time_, fmtProvider_);
        }

        /// <summary>
        /// Within this class the only caller is FormatTime(DateTime), which passes a null format,
        /// so that call always uses ShortTimePattern.
        /// </summary>
        private static string FormatTime(string format_, DateTime time_, IFormatProvider fmtProvider_ = null)
        {
            var fmt = GetDateTimeFormatInfo(fmtProvider_);

            if (string.IsNullOrEmpty(format_))
            {
                // Default case: Use ShortTimePattern

                format_ = fmt.ShortTimePattern;
            }
            else
            {
                format_ = ReplaceTimeSeparator(format_, "\\", fmt);
            }

            var retVal = time_.ToString(format_, fmt);

            return retVal;
        }

        public static string FormatTime(string format_, DateTimeUnsafe timeUnsafe_, IFormatProvider fmtProvider_ = null)
        {
            if (timeUnsafe_ == null)
            {
                timeUnsafe_ = DateTimeUnsafe.Empty;
            }

            var fmt = GetDateTimeFormatInfo(fmtProvider_);

            if (string.IsNullOrEmpty(format_))
            {
                // Default case: Use ShortTimePattern

                format_ = fmt.ShortTimePattern;
            }
            else
            {
                format_ = ReplaceTimeSeparator(format_, "\\", fmt);
            }

            var retVal = timeUnsafe_.ToString(format_, fmt);

            return retVal;
        }

        public static string FormatTime(TimeSpan timeSpan_, IFormatProvider fmtProvider_ = null)
        {
            var fmt = GetDateTimeFormatInfo(fmtProvider_);

            int hours;
            // Whole days are folded into the hour count, so 1 day 2 hours 5 minutes prints as
            // "26:05" with ":". Seconds are dropped.
            if (timeSpan_.Days > 0)
            {
                hours = (timeSpan_.Days * 24) + timeSpan_.Hours;
            }
            else
            {
                hours = timeSpan_.Hours;
            }

            var retVal = string.Format("{0:D2}{1}{2:D2}", hours, fmt.TimeSeparator, timeSpan_.Minutes);

            return retVal;
        }

        public static string FormatDateTime(DateTime dateTime_, IFormatProvider fmtProvider_ = null)
        {
            return FormatDateTime(null, dateTime_, fmtProvider_);
        }

        public static string FormatDateTime(string format_, DateTime dateTime_, IFormatProvider fmtProvider_ = null)
        {
            var fmt = GetDateTimeFormatInfo(fmtProvider_);

            if (string.IsNullOrEmpty(format_))
            {
                // Default case: Use ShortDatePattern + ShortTimePattern
                var dateFmt = fmt.ShortDatePattern;
                var timeFmt = fmt.ShortTimePattern;

                format_ = dateFmt + " " + timeFmt;
            }
            else
            {
                // string.Format runs twice here. In the given format, {0} therefore stands for the
                // date separator and {{0}} for the time separator. For example, "dd{0}MM
                // HH{{0}}mm" first becomes "dd\.MM HH{0}mm" and then "dd\.MM HH\:mm".
                format_ = ReplaceDateSeparator(format_, "\\", fmt);
                format_ = ReplaceTimeSeparator(format_, "\\", fmt);
            }

            var retVal = dateTime_.ToString(format_, fmt);

            return retVal;
        }

        public static string FormatDateTime(string format_, DateTimeUnsafe dateTimeUnsafe_, IFormatProvider fmtProvider_ = null)
        {
            if (dateTimeUnsafe_ == null)
            {
                dateTimeUnsafe_ = DateTimeUnsafe.Empty;
            }

            var fmt = GetDateTimeFormatInfo(fmtProvider_);

            if (string.IsNullOrEmpty(format_))
            {
                // Default case: Use ShortDatePattern + ShortTimePattern
                var dateFmt = fmt.ShortDatePattern;
                var timeFmt = fmt.ShortTimePattern;

                format_ = dateFmt + " " + timeFmt;
            }
            else
            {
                format_ = ReplaceDateSeparator(format_, "\\", fmt);
                format_ = ReplaceTimeSeparator(format_, "\\", fmt);
            }

            var retVal = dateTimeUnsafe_.ToString(format_, fmt);

            return retVal;
        }

        private static string ReplaceTimeSeparator(string input_, string separatorPrefix_, IFormatProvider fmtProvider_ = null)
        {
            var fmt = GetDateTimeFormatInfo(fmtProvider_);

            // The public overload below passes an empty prefix, so the separator is inserted
            // unescaped. That suits display text such as "--{0}--" rather than a format pattern.
            var retVal = string.Format(input_, (separatorPrefix_ ?? string.Empty) + fmt.TimeSeparator);

            return retVal;
        }

        public static string ReplaceTimeSeparator(string input_, IFormatProvider fmtProvider_ = null)
        {
            return ReplaceTimeSeparator(input_, string.Empty, fmtProvider_);
        }

        public static string GetInvalidDateAsShortString()
        {
            return GetFakeDateAsShortString('X');
        }

        public static string GetInvalidDateAsLowString()
        {
            return GetFakeDateAsShortString('x');
        }

        public static string GetEmptyDateAsShortString()
        {
            return GetFakeDateAsShortString('-');
        }

        private static string GetFakeDateAsShortString(char chFill_)
        {
            var today = DateTime.Now;
            // This uses the current thread culture and today's date, not a resolved provider, so
            // the layout and digit count follow them; a "dd.MM.yyyy" culture yields "XX.XX.XXXX".
            var str = today.ToShortDateString();
            var retDate = ExchangeDigits(str, chFill_);

            return retDate;
        }

        public static string GetInvalidDateTime()
        {
            return GetFakeDateAsLongString('X');
        }

        public static string GetEmptyDateTime()
        {
            return GetFakeDateAsLongString('-');
        }

        private static string GetFakeDateAsLongString(char chFill_)
        {
            var today = DateTime.Now;
            // A space joins the short date and short time, matching the default in FormatDateTime,
            // and the digits are overwritten the same way.
            var str = today.ToShortDateString() + " " + today.ToShortTimeString();
            var retDate = ExchangeDigits(str, chFill_);

            return retDate;
        }

        private static string ExchangeDigits(string str_, char ch_)
        {
            var retDate = string.Empty;
            var str = str_;

            for (var i = 0; i < str.Length; i++)
            {
                var ch = str[i];
                // char.IsDigit also accepts decimal digits from other scripts. Every other
                // character, separators included, is copied unchanged.
                if (char.IsDigit(ch))
                {
                    ch = ch_;
                }

                retDate += ch;
            }

            return retDate;
        }
    }
}
