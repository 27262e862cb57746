/*
 * Tests and rebuilds DateTime values against three reference points: default(DateTime),
 * DateTime.MinValue and DateTime.MaxValue. The Is* methods compare either the whole value, only
 * the date part, or only the time of day to the millisecond. The Get* methods build a new DateTime
 * that keeps one part of the input and takes the other part from the reference, and each one keeps
 * the input's Kind. default(DateTime) and DateTime.MinValue are both zero ticks, so the Empty and
 * MinValue variants give the same results.
 */
using System;

namespace Taldetec.Api.Extensions
{
    public static class DateTimeExtensions
    {
        public static bool IsEmpty(this DateTime dt_)
        {
            // DateTime.Equals compares ticks only, so an empty value counts as empty whether its
            // Kind is Utc, Local or Unspecified.
            return dt_.Equals(default(DateTime));
        }

        public static bool IsEmptyDate(this DateTime dt_)
        {
            DateTime dtEmpty = default(DateTime);
            // Only the date is compared, so the first day of year 1 matches at any time of day.
            return (dt_.Year == dtEmpty.Year
                && dt_.Month == dtEmpty.Month
                && dt_.Day == dtEmpty.Day);
        }

        public static bool IsEmptyTime(this DateTime dt_)
        {
            DateTime dtEmpty = default(DateTime);
            // The comparison stops at milliseconds, so 4,000 ticks past midnight (0.0004 s) still
            // counts as an empty time.
            return (dt_.Hour == dtEmpty.Hour
                && dt_.Minute == dtEmpty.Minute
                && dt_.Second == dtEmpty.Second
                && dt_.Millisecond == dtEmpty.Millisecond);
        }

        public static bool IsMinValue(this DateTime dt_)
        {
            return dt_.Equals(DateTime.MinValue);
        }

        public static bool IsMinValueDate(this DateTime dt_)
        {
            DateTime dtMin = DateTime.MinValue;
            return (dt_.Year == dtMin.Year
                && dt_.Month == dtMin.Month
                && dt_.Day == dtMin.Day);
        }

        public static bool IsMinValueTime(this DateTime dt_)
        {
            DateTime dtMin = DateTime.MinValue;
            return (dt_.Hour == dtMin.Hour
                && dt_.Minute == dtMin.Minute
                && dt_.Second == dtMin.Second
                && dt_.Millisecond == dtMin.Millisecond);
        }

        public static bool IsMaxValue(this DateTime dt_)
        {
            // MaxValue ends at .9999999 s. A value ending at .999 s fails here but passes
            // IsMaxValueTime.
            return dt_.Equals(DateTime.MaxValue);
        }

        public static bool IsMaxValueDate(this DateTime dt_)
        {
            DateTime dtMax = DateTime.MaxValue;
            return (dt_.Year == dtMax.Year
                && dt_.Month == dtMax.Month
                && dt_.Day == dtMax.Day);
        }

        public static bool IsMaxValueTime(this DateTime dt_)
        {
            DateTime dtMax = DateTime.MaxValue;
            return (dt_.Hour == dtMax.Hour
                && dt_.Minute == dtMax.Minute
                && dt_.Second == dtMax.Second
                && dt_.Millisecond == dtMax.Millisecond);
        }

        public static DateTime GetEmptyDate(this DateTime dt_)
        {
            DateTime dtEmpty = default(DateTime);
            // Moves the time of day onto the first day of year 1. Ticks below one millisecond are
            // dropped because the constructor takes milliseconds.
            return new DateTime(dtEmpty.Year,
                dtEmpty.Month,
                dtEmpty.Day,
                dt_.Hour,
                dt_.Minute,
                dt_.Second,
                dt_.Millisecond,
                dt_.Kind);
        }

        public static DateTime GetEmptyTime(this DateTime dt_)
        {
            DateTime dtEmpty = default(DateTime);
            // Keeps the day and sets the time to midnight, which also drops any sub-millisecond
            // ticks.
            return new DateTime(dt_.Year,
                dt_.Month,
                dt_.Day,
                dtEmpty.Hour,
                dtEmpty.Minute,
                dtEmpty.Second,
                dtEmpty.Millisecond,
                dt_.Kind);
        }

        public static DateTime GetMinValuesDate(this DateTime dt_)
        {
            DateTime dtMin = DateTime.MinValue;
            return new DateTime(dtMin.Year,
                dtMin.Month,
                dtMin.Day,
                dt_.Hour,
                dt_.Minute,
                dt_.Second,
                dt_.Millisecond,
                dt_.Kind);
        }

        public static DateTime GetMinValuesTime(this DateTime dt_)
        {
            DateTime dtMin = DateTime.MinValue;
            return new DateTime(dt_.Year,
                dt_.Month,
                dt_.Day,
                dtMin.Hour,
                dtMin.Minute,
                dtMin.Second,
                dtMin.Millisecond,
                dt_.Kind);
        }

        public static DateTime GetMaxValuesDate(this DateTime dt_)
        {
            DateTime dtMax = DateTime.MaxValue;
            return new DateTime(dtMax.Year,
                dtMax.Month,
                dtMax.Day,
                dt_.Hour,
                dt_.Minute,
                dt_.Second,
                dt_.Millisecond,
                dt_.Kind);
        }

        public static DateTime GetMaxValuesTime(this DateTime dt_)
        {
            DateTime dtMax = DateTime.MaxValue;
            // The result ends at 23:59:59.999, which is 9,999 ticks short of MaxValue. So even
            // GetMaxValuesDate applied to this result fails IsMaxValue.
            return new DateTime(dt_.Year,
                dt_.Month,
                dt_.Day,
                dtMax.Hour,
                dtMax.Minute,
                dtMax.Second,
                dtMax.Millisecond,
                dt_.Kind);
        }
    }
}
