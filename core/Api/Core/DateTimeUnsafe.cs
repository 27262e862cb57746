/*
 * Keeps a calendar date and time as seven unchecked integers, so values a device reports that
 * System.DateTime cannot hold are kept as they are. Ordering, equality and hashing work on the raw
 * fields, so invalid values still sort and compare consistently. IsValidDate and IsValidTime
 * decide whether the fields form a real DateTime. The DateTime property and the formatter both
 * branch on that result: valid values go to System.DateTime, and invalid ones are handled field by
 * field.
 */
namespace Taldetec.Api.Core
{
    using System;
    using System.Globalization;
    using System.Text;

    /// <summary>
    /// A date and time kept as its separate fields, so it can also hold what a meter sends but
    /// System.DateTime refuses (month 13, day 0, hour 25, -1 for "not set"). The empty value is
    /// 0001-01-01 00:00:00.000, the same as default(DateTime). Instances do not change.
    /// </summary>
    [Serializable]
    public sealed class DateTimeUnsafe : IComparable<DateTimeUnsafe>, IEquatable<DateTimeUnsafe>
    {
        #region fields
        public static readonly DateTimeUnsafe Empty = new DateTimeUnsafe();

        /// <summary>
        /// These fields hold whatever the caller passed, including negative or out-of-range
        /// numbers; nothing is checked until a validity property is read.
        /// </summary>
        private readonly int _year;
        private readonly int _month;
        private readonly int _day;
        private readonly int _hour;
        private readonly int _minute;
        private readonly int _second;
        private readonly int _millisecond;
        #endregion

        #region methods
        public DateTimeUnsafe()
            : this(1, 1, 1, 0, 0, 0, 0)
        {
        }

        public DateTimeUnsafe(int year_, int month_, int day_, int hour_ = 0, int minute_ = 0, int second_ = 0, int millisecond_ = 0)
        {
            _year = year_;
            _month = month_;
            _day = day_;
            _hour = hour_;
            _minute = minute_;
            _second = second_;
            _millisecond = millisecond_;
        }

        /// <summary>
        /// Copies only the seven calendar fields, so DateTime.Kind and ticks below a millisecond
        /// are lost; converting back through the DateTime property gives an unspecified kind.
        /// </summary>
        public DateTimeUnsafe(DateTime dateTime_)
            : this(dateTime_.Year, dateTime_.Month, dateTime_.Day, dateTime_.Hour, dateTime_.Minute, dateTime_.Second, dateTime_.Millisecond)
        {
        }

        /// <summary>
        /// Compares the fields one after another from year down to millisecond, not elapsed time.
        /// For example, 2023-13-01 sorts after 2023-12-31 and before 2024-01-01, and hour 25 sorts
        /// after hour 23 of the same day. A null argument sorts before any instance.
        /// </summary>
        public int CompareTo(DateTimeUnsafe other_)
        {
            if (other_ == null)
            {
                return 1;
            }

            int result = _year.CompareTo(other_._year);
            if (result == 0) result = _month.CompareTo(other_._month);
            if (result == 0) result = _day.CompareTo(other_._day);
            if (result == 0) result = _hour.CompareTo(other_._hour);
            if (result == 0) result = _minute.CompareTo(other_._minute);
            if (result == 0) result = _second.CompareTo(other_._second);
            if (result == 0) result = _millisecond.CompareTo(other_._millisecond);
            return result;
        }

        /// <summary>
        /// Equal exactly when all seven fields match; null is never equal because CompareTo returns
        /// 1 for it.
        /// </summary>
        public bool Equals(DateTimeUnsafe other_)
        {
            return CompareTo(other_) == 0;
        }

        public override bool Equals(object obj_)
        {
            return Equals(obj_ as DateTimeUnsafe);
        }

        public override int GetHashCode()
        {
            return ((((_year * 13 + _month) * 32 + _day) * 24 + _hour) * 60 + _minute) ^ (_second * 1000 + _millisecond);
        }

        public override string ToString()
        {
            // Uses the invariant culture with a fixed pattern, so year 2023, month 13, day 5
            // prints as 2023-13-05 00:00:00 in any current culture.
            return ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        public string ToString(string format_)
        {
            return ToString(format_, null);
        }

        /// <summary>
        /// A valid value is formatted by System.DateTime. Otherwise the fields are written as they
        /// are for the custom pattern letters y, M, d, H, h, m, s, f (quoted text and \x stay
        /// literal), so an impossible month 13 shows as "13".
        /// </summary>
        public string ToString(string format_, IFormatProvider provider_)
        {
            // Only invalid values reach the hand-written formatter below; valid ones get every
            // standard and custom specifier from System.DateTime.
            if (IsValid)
            {
                return DateTime.ToString(format_, provider_);
            }

            DateTimeFormatInfo fmt = DateTimeFormatInfo.GetInstance(provider_);
            if (string.IsNullOrEmpty(format_))
            {
                format_ = fmt.ShortDatePattern + " " + fmt.LongTimePattern;
            }
            else if (format_.Length == 1)
            {
                // A one-letter format is taken as a standard specifier and replaced by the
                // culture's first pattern for it. With the invariant culture, 'd' becomes
                // MM/dd/yyyy, so month 13, day 5 of 2023 prints as 13/05/2023.
                format_ = fmt.GetAllDateTimePatterns(format_[0])[0];
            }

            var result = new StringBuilder();
            for (int i = 0; i < format_.Length; i++)
            {
                char c = format_[i];
                // count is the length of the run of identical letters starting at i, for example 3
                // for "MMM"; each case consumes the whole run.
                int count = 1;
                while (i + count < format_.Length && format_[i + count] == c)
                {
                    count++;
                }

                switch (c)
                {
                    case 'y':
                        // One or two y's print the last two digits of the absolute year: 2023
                        // gives 23 with "yy" and 3 with "y". Longer runs pad the full year, so
                        // "yyyy" gives 0042 for year 42.
                        result.Append(count <= 2 ? (Math.Abs(_year) % 100).ToString(count == 2 ? "00" : "0", CultureInfo.InvariantCulture) : _year.ToString(new string('0', count), CultureInfo.InvariantCulture));
                        break;
                    case 'M':
                        // Month names are looked up only for months 1 to 12; month 13 or -1 prints
                        // as a number even for "MMM".
                        result.Append(count >= 3 && _month >= 1 && _month <= 12
                            ? (count == 3 ? fmt.GetAbbreviatedMonthName(_month) : fmt.GetMonthName(_month))
                            : _month.ToString(count >= 2 ? "00" : "0", CultureInfo.InvariantCulture));
                        break;
                    case 'd':
                        result.Append(_day.ToString(count >= 2 ? "00" : "0", CultureInfo.InvariantCulture));
                        break;
                    case 'H':
                        result.Append(_hour.ToString(count >= 2 ? "00" : "0", CultureInfo.InvariantCulture));
                        break;
                    case 'h':
                        // Hours 0 and 12 both give 12, and an out-of-range 25 gives 1.
                        int hour12 = _hour % 12 == 0 ? 12 : _hour % 12;
                        result.Append(hour12.ToString(count >= 2 ? "00" : "0", CultureInfo.InvariantCulture));
                        break;
                    case 'm':
                        result.Append(_minute.ToString(count >= 2 ? "00" : "0", CultureInfo.InvariantCulture));
                        break;
                    case 's':
                        result.Append(_second.ToString(count >= 2 ? "00" : "0", CultureInfo.InvariantCulture));
                        break;
                    case 'f':
                        result.Append(_millisecond.ToString("000", CultureInfo.InvariantCulture).Substring(0, Math.Min(count, 3)));
                        break;
                    case 't':
                        result.Append(_hour < 12 ? fmt.AMDesignator : fmt.PMDesignator);
                        break;
                    case ':':
                        result.Append(fmt.TimeSeparator);
                        break;
                    case '/':
                        result.Append(fmt.DateSeparator);
                        break;
                    case '\'':
                    case '"':
                        // Copies the text up to the matching quote, or the rest of the format if
                        // there is none. The count set here makes i land on the closing quote
                        // after the step below.
                        int end = format_.IndexOf(c, i + 1);
                        if (end < 0)
                        {
                            end = format_.Length;
                        }
                        result.Append(format_, i + 1, end - i - 1);
                        count = end - i + 1;
                        break;
                    case '\\':
                        if (i + 1 < format_.Length)
                        {
                            result.Append(format_[i + 1]);
                        }
                        count = 2;
                        break;
                    default:
                        result.Append(c, count);
                        break;
                }
                // Skips the rest of the run, quoted span or escaped character, so the loop's
                // increment reaches the next unread character.
                i += count - 1;
            }

            return result.ToString();
        }
        #endregion

        #region properties
        public int Year { get { return _year; } }
        public int Month { get { return _month; } }
        public int Day { get { return _day; } }
        public int Hour { get { return _hour; } }
        public int Minute { get { return _minute; } }
        public int Second { get { return _second; } }
        public int Millisecond { get { return _millisecond; } }

        public bool IsValidDate
        {
            get
            {
                // The && checks stop early, so DateTime.DaysInMonth, which throws for a year or
                // month out of range, runs only after both are valid. For example, 2023-02-29
                // fails because February 2023 has 28 days.
                return _year >= 1 && _year <= 9999
                    && _month >= 1 && _month <= 12
                    && _day >= 1 && _day <= DateTime.DaysInMonth(_year, _month);
            }
        }

        public bool IsValidTime
        {
            get
            {
                return _hour >= 0 && _hour <= 23
                    && _minute >= 0 && _minute <= 59
                    && _second >= 0 && _second <= 59
                    && _millisecond >= 0 && _millisecond <= 999;
            }
        }

        public bool IsValid
        {
            get { return IsValidDate && IsValidTime; }
        }

        public bool IsEmptyDate
        {
            // Compares against Empty's year, month and day, which are all 1, so a date of
            // 0000-00-00 does not count as empty.
            get { return _year == Empty._year && _month == Empty._month && _day == Empty._day; }
        }

        public bool IsEmptyTime
        {
            get { return _hour == 0 && _minute == 0 && _second == 0 && _millisecond == 0; }
        }

        public bool IsEmpty
        {
            get { return IsEmptyDate && IsEmptyTime; }
        }

        /// <summary>
        /// The value as System.DateTime: a valid date with its time (midnight when the time is not
        /// valid); DateTime.MinValue when the date is not valid.
        /// </summary>
        public DateTime DateTime
        {
            get
            {
                // An invalid date yields DateTime.MinValue, the same value Empty converts to, so
                // this result alone cannot tell the two apart.
                if (!IsValidDate)
                {
                    return DateTime.MinValue;
                }
                if (!IsValidTime)
                {
                    return new DateTime(_year, _month, _day);
                }
                return new DateTime(_year, _month, _day, _hour, _minute, _second, _millisecond);
            }
        }
        #endregion
    }
}
