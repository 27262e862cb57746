using System;
using System.Collections.Generic;
using System.Globalization;
using Taldetec.Api.Data;

namespace Taldetec.Data.Editors.CutOffDate
{
    /// <summary>
    /// A collection of things needed to deal with cut of dates
    /// </summary>
    public static class CutOffDateMethods
    {
        //================
        #region Constants
        //================

        public enum MonthOfCutOffDate
        {
            /// <summary>
            /// Zero-based, so a member's value is one less than its calendar month number.
            /// </summary>
            Jan = 0,
            Feb,
            Mar,
            Apr,
            May,
            Jun,
            Jul,
            Aug,
            Sep,
            Oct,
            Nov,
            Dec
        }
        #endregion

        //===================
        #region Public Data
        //===================

        public static String[] LastMonthDays
        {
            // Built once per process from the year current at first access, then cached. Later
            // calls return the same array even after the year changes.
            get 
            {
                lock (_lastMonthDaysLock)
                {
                    if (_lastMonthDays == null)
                    {
                        // Using System.Enum.GetValues() instead of CutOffDateMethods.MonthOfCutOffDate for generic handling
                        int countOfMonths = System.Enum.GetValues(typeof(MonthOfCutOffDate)).Length;
                        _lastMonthDays = new string[countOfMonths];
                        // Twelve months from January of this year, with leap days skipped, so
                        // February always shows as the 28th.
                        IList<TaldetecDateTime> lastDatesOfMonths = GetLastDatesOfMonths(countOfMonths, DateTime.Now.Year, 1, true);
                        int i = 0;
                        foreach (TaldetecDateTime taldetecDateTime in lastDatesOfMonths)
                        {
                            // The day is not zero-padded here but the month is, e.g. "31.01." or
                            // "28.02.". GetDayMonthsForYears pads both.
                            _lastMonthDays[i] = String.Format("{0}.{1:D2}.", taldetecDateTime.Day, taldetecDateTime.Month);
                            i++;
                        }
                    }

                    return _lastMonthDays;
                }
            }
        }

        public static String[] LastMonthDaysLong
        {
            get {
                // Cached on first access like LastMonthDays. Later changes to CurrentUICulture or
                // to the year do not rebuild the names.
                lock (_lastMonthDaysDescriptionsLock)
                {
                    if (_lastMonthDaysLong == null)
                    {
                        _lastMonthDaysLong = new string[12];

                        CultureInfo ci = CultureInfo.CurrentUICulture;
                        int year = System.DateTime.Now.Year;
                        for (int i = 1; i <= 12; i++)
                        {
                            // The Gregorian calendar of the year and of testDate below; the UI
                            // culture only formats the names.
                            int lastDayOfMonth = CultureInfo.InvariantCulture.Calendar.GetDaysInMonth(year, i);
                            bool isLeapDay = CultureInfo.InvariantCulture.Calendar.IsLeapDay(year, i, lastDayOfMonth);
                            if (isLeapDay)
                            {
                                // Moves 29 February back to the 28th so the list never offers a
                                // day that only exists in leap years.
                                lastDayOfMonth--;
                            }
                            DateTime testDate = new DateTime(year, i, lastDayOfMonth);
                            string longName = testDate.ToString("dd", ci);
                            longName += ". ";
                            longName += testDate.ToString("MMMM", ci);
                            _lastMonthDaysLong[i - 1] = longName;
                        }
                    }
                }

                return _lastMonthDaysLong;
            }
        }

        #endregion
        //=================
        #region Public API
        //=================

        /// <summary>
        /// Get possible cut off days starting from a specific date. This method captures the following use-case:
        /// "The users can enter the date when they want the first cut off to occur, for example the 25.12.2017.
        /// The device will then cut off the data every year on the 25th of December. It is also possible to force
        /// the device to cut off at a different date. Again the users can enter the start date, and the device
        /// will pick every day in every month from this date onwards.
        /// NOTE: If the date entered is a leap year date, then the option for leap years disappears from the menu
        /// NOTE: In the default option the device will always cut off on the last day of the month, wherever possible
        /// NOTE: The device will always cut off on the last available day of the month, e.g. if the date is entered 31.01.2016,
        /// then the device will cut off on 28.02.2016, 31.03.2016, 30.04.2016 etc.
        /// </summary>
        /// <param name="numberOfMonths_"></param>
        /// <param name="startYear_"></param>
        /// <param name="startMonth_"></param>
        /// <returns></returns>
        public static Dictionary<int, List<String>> GetPossibleCutOffDays(int numberOfMonths_, int startYear_, int startMonth_)
        {
            // Each overload checks its own arguments because they are all public entry points.
            if (numberOfMonths_ <= 0)
            {
                throw new ArgumentOutOfRangeException("numberOfMonths_", "must be > 0");
            }

            if (startMonth_ > 12)
            {
                throw new ArgumentOutOfRangeException("startMonth_", "must be <= 12");
            }

            // A year of zero or below means the current year. Likewise, a month below 1 means the
            // current month.
            if (startYear_ <= 0)
            {
                startYear_ = DateTime.Today.Year;
            } 

            if (startMonth_ < 1)
            {
                startMonth_ = DateTime.Today.Month;
            } 

            // Example: 4 months from November 2024 gives {2024: ["30.11.", "31.12."], 2025:
            // ["31.01.", "28.02."]}.
            IList<TaldetecDateTime> lastDatesOfMonths = GetLastDatesOfMonths(numberOfMonths_, startYear_, startMonth_, true);
            return GetDayMonthsForYears(lastDatesOfMonths);
        }

        public static Dictionary<int, List<String>> GetPossibleCutOffDays(int numberOfMonths_, TaldetecDateTime taldetecDateTime_)
        {
            if (numberOfMonths_ <= 0)
            {
                throw new ArgumentOutOfRangeException("numberOfMonths_", "must be > 0");
            }

            if (taldetecDateTime_ == null)
            {
                throw new ArgumentNullException("taldetecDateTime_");
            }

            // Only a date that passes the same filter as GetDayMonthsForYears is accepted.
            // Anything else would be silently dropped later, so it is rejected here instead.
            if (
                !(taldetecDateTime_.Valid &&
                  !taldetecDateTime_.IsEmpty &&
                  !taldetecDateTime_.IsSpecialValue &&
                  !taldetecDateTime_.PartsIncluded.HasFlag(TaldetecDateTime.EPartsIncluded.All) &&
                  taldetecDateTime_.DateIntervals.HasFlag(TaldetecDateTime.EDateIntervals.Once)))
            {
                throw new ArgumentException("A valid, specific Date is needed", "taldetecDateTime_");
            }

            // Only the year and month are used. The day of the given date has no effect on the
            // result.
            return GetPossibleCutOffDays(numberOfMonths_, taldetecDateTime_.Year, taldetecDateTime_.Month);
        }

        /// <summary>
        /// Returns the year of the indexOfYear_-th entry (1-based, in enumeration order) whose list
        /// contains monthDay_. An index of 0 or below matches the first such year. Returns -1 when
        /// fewer years contain it.
        /// </summary>
        public static int FindCutOffYear(Dictionary<int, List<String>> cutOffDates_, String monthDay_, int indexOfYear_)
        {
            int year = -1;
            foreach (KeyValuePair<int, List<String>> kvp in cutOffDates_)
            {
                List<String> dates = kvp.Value;
                if (dates.Contains(monthDay_))
                {
                    // Only years that contain monthDay_ are counted. Example: with "31.12."
                    // present in 2024 and 2025, index 2 gives 2025.
                    indexOfYear_--;
                    if (indexOfYear_ <= 0)
                    {
                        year = kvp.Key;
                        break;
                    }
                }
            }

            return year;
        }

        /// <summary>
        /// The inverse of FindCutOffYear: it returns the 1-based position of year_ among the years
        /// that contain monthDay_, or -1 if there is none.
        /// </summary>
        public static int FindCutOffYearIndex(Dictionary<int, List<String>> cutOffDates_, String monthDay_, int year_)
        {
            if (cutOffDates_ == null)
            {
                throw new ArgumentNullException("cutOffDates_");
            }

            if (String.IsNullOrEmpty(monthDay_))
            {
                throw new ArgumentNullException("monthDay_");
            }

            if (year_ <= 0)
            {
                year_ = DateTime.Today.Year;
            }

            int i = 0;
            foreach (KeyValuePair<int, List<String>> kvp in cutOffDates_)
            {
                List<String> dates = kvp.Value;
                if (dates.Contains(monthDay_))
                {
                    i++;
                    // A year that lacks monthDay_ is never matched, even if it is a key of the
                    // dictionary.
                    if (kvp.Key == year_)
                    {
                        return i;
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// All the dates for the next couple of months are created. If supposed to, then
        /// leap year dates are not used
        /// </summary>
        /// <param name="numberOfMonths_"></param>
        /// <param name="startYear_"></param>
        /// <param name="startMonth_"></param>
        /// <param name="ignoreLeapDays_"></param>
        /// <returns></returns>
        public static IList<TaldetecDateTime> GetLastDatesOfMonths(int numberOfMonths_, int startYear_, int startMonth_, bool ignoreLeapDays_)
        {
            if (numberOfMonths_ <= 0)
            {
                throw new ArgumentOutOfRangeException("numberOfMonths_", "must be > 0");
            }

            if (startMonth_ > 12)
            {
                throw new ArgumentOutOfRangeException("startMonth_", "must be <= 12");
            }

            if (startYear_ <= 0)
            {
                startYear_ = DateTime.Today.Year;
            }

            if (startMonth_ < 1)
            {
                startMonth_ = DateTime.Today.Month;
            }

            IList<TaldetecDateTime> dates = new List<TaldetecDateTime>(numberOfMonths_);

            TaldetecDateTime dateTime;
            // We need this even if we do not ignore leap day. 
            DateTime currentDateTime = new DateTime(startYear_, startMonth_, 1);
            for (int i = 0; i < numberOfMonths_; i++)
            {
                dateTime = GetLastDateOfMonth(currentDateTime, ignoreLeapDays_);
                dates.Add(dateTime);
                currentDateTime = currentDateTime.AddMonths(1);
            }

            return dates;
        }

        public static TaldetecDateTime GetLastDateOfMonth(int year_, int month_, bool ignoreLeapDays_ = false)
        {
            if (month_ > 12)
            {
                throw new ArgumentOutOfRangeException("month_", "must be <= 12");
            }

            if (year_ <= 0)
            {
                year_ = DateTime.Today.Year;
            }

            if (month_ < 1)
            {
                month_ = DateTime.Today.Month;
            }

            TaldetecDateTime dateTime;

            // The ignoreLeapDays_ check only ever changes February of a leap year, turning 29 into
            // 28.
            int lastDayOfMonth = DateTime.DaysInMonth(year_, month_);
            if (ignoreLeapDays_)
            {
                CultureInfo ci = CultureInfo.InvariantCulture;
                bool isLeapDay = ci.Calendar.IsLeapDay(year_, month_, lastDayOfMonth);
                if (isLeapDay)
                {
                    // Example: (2024, 2, true) gives 28.02.2024, while (2024, 2, false) gives
                    // 29.02.2024.
                    lastDayOfMonth--;
                }
            }

            dateTime = new TaldetecDateTime(year_, month_, lastDayOfMonth);

            return dateTime;
        }

        public static TaldetecDateTime GetLastDateOfMonth(DateTime dateTime_, bool ignoreLeapDays_ = false)
        {
            return GetLastDateOfMonth(dateTime_.Year, dateTime_.Month, ignoreLeapDays_);
        }

        public static Dictionary<int, List<String>> GetDayMonthsForYears(IList<TaldetecDateTime> taldetecDateTimes_)
        {
            if (taldetecDateTimes_ == null)
            {
                throw new ArgumentNullException("taldetecDateTimes_");
            }

            Dictionary<int, List<String>> cutOffDays = new Dictionary<int, List<String>>();

            // An empty input gives an empty dictionary rather than null.
            if (taldetecDateTimes_.Count <= 0)
            {
                return cutOffDays;
            }

            // Sort all dates first. So we only need to add a differentiation for each year.
            List<TaldetecDateTime> sortedDateTimes = new List<TaldetecDateTime>();
            foreach (TaldetecDateTime t in taldetecDateTimes_)
            {
                // Entries that are not a valid single date are skipped, so the result can hold
                // fewer dates than the input.
                if (!(t.Valid &&
                      !t.IsEmpty &&
                      !t.IsSpecialValue &&
                      !t.PartsIncluded.HasFlag(TaldetecDateTime.EPartsIncluded.All) &&
                      t.DateIntervals.HasFlag(TaldetecDateTime.EDateIntervals.Once)))
                {
                    continue;
                }
                sortedDateTimes.Add(t);
            }
            // Sorting by date means each year's entries are contiguous and in month order. A year
            // is only flushed when the year changes, so it is added exactly once.
            sortedDateTimes.Sort((t1_, t2_) => t1_.ValueDateTime.CompareTo(t2_.ValueDateTime));

            // Starts at 0, which is never a real year here, so the first date always opens a new
            // list.
            int year = 0;
            List<String> newList = null;
            foreach (TaldetecDateTime taldetecDateTime in sortedDateTimes)
            {
                if (taldetecDateTime.Year != year)
                {
                    // If the last list contained only leap days, then we do not need to add it
                    if (newList != null && newList.Count > 0)
                    {
                        cutOffDays.Add(year, newList);
                    }
                    newList = null;

                    year = taldetecDateTime.Year;
                }

                // Both parts are zero-padded, e.g. "05.03.". This is the "dd.mm." form that the
                // string overload of CreateCutOffDate parses.
                String monthDay = String.Format("{0:D2}.{1:D2}.", taldetecDateTime.Day, taldetecDateTime.Month);

                if (newList == null)
                {
                    newList = new List<string>();
                }
                newList.Add(monthDay);    
            }

            // Add the last list
            if (newList != null && newList.Count > 0)
            {
                cutOffDays.Add(year, newList);
            }

            return cutOffDays;
        }
        //!< Create a valid, but inactive cutoff date with the special value of empty.
        public static TaldetecDateTime CreateInactiveCutOffDate()
        {
            // The result is empty and also marked with a special value. The validity filters in
            // this class treat both as not being a specific date.
            TaldetecDateTime cutOffDateInActive = TaldetecDateOnly.GetEmpty();
            cutOffDateInActive.SetSpecialValue();
            return cutOffDateInActive;
        }

        //!< Create a cutoff date. This function ignores leap days (the 29th of February).
        public static void CreateCutOffDate(
            out TaldetecDateTime cutOffDateForDevice_,
            out TaldetecDateTime cutOffDateForDisplay_,
            bool everyYear_,
            int year_,
            int month_)
        {
            if (year_ <= 0)
            {
                year_ = DateTime.Today.Year;
            }

            if (month_ < 1 ||
                month_ > 12)
            {
                month_ = DateTime.Today.Month;
            }

            // The last day of the month is computed before any year adjustment, so "is it in the
            // past" is judged against the month's end.
            int lastDayOfMonth = DateTime.DaysInMonth(year_, month_);
            DateTime testDate = new DateTime(year_, month_, lastDayOfMonth);
            // A past date is rolled forward: first to this year, then to next year if the month
            // has already ended. Example: with today 15.03.2025, month 2 and year 2020 give
            // 28.02.2026.
            if (testDate < DateTime.Today)
            {
                year_ = DateTime.Today.Year;
                lastDayOfMonth = DateTime.DaysInMonth(year_, month_);
                testDate = new DateTime(year_, month_, lastDayOfMonth);
                if (testDate < DateTime.Today)
                {
                    year_++;
                }
                // The day count is recomputed because moving the year can change February's
                // length.
                lastDayOfMonth = DateTime.DaysInMonth(year_, month_);
            }

            CultureInfo ci = CultureInfo.InvariantCulture;
            bool isLeapDay = ci.Calendar.IsLeapDay(year_, month_, lastDayOfMonth);
            if (isLeapDay)
            {
                lastDayOfMonth--;
            }

            // This is the date shown on the device, and also shown initially here
            cutOffDateForDisplay_ = new TaldetecDateTime(year_, month_, lastDayOfMonth);
            if (everyYear_)
            {
                // The device reads year 127 as "repeat every year". The display date keeps the
                // real first occurrence.
                year_ = 127; // Special value for year
            }

            // This is the date sent to the device
            cutOffDateForDevice_ = new TaldetecDateTime(year_, month_, lastDayOfMonth);
        }

        //!< Create a cutoff date. This function ignores leap days (the 29th of February).
        //!< dayMonth_ has the pattern "dd.mm." where no value can represent the value of the actual day/month
        public static void CreateCutOffDate(
            out TaldetecDateTime cutOffDateForDevice_,
            out TaldetecDateTime cutOffDateForDisplay_,
            bool everyYear_,
            int year_,
            String dayMonth_)
        {
            if (year_ <= 0)
            {
                year_ = DateTime.Today.Year;
            }

            int month = DateTime.Today.Month;
            if (!String.IsNullOrEmpty(dayMonth_))
            {
                if (dayMonth_.Length >= 5)
                {
                    // The month is taken from characters 3–4 of "dd.mm.". Strings shorter than 5
                    // characters fall back to the current month. Non-digits there make
                    // Convert.ToInt32 throw.
                    month = Convert.ToInt32(dayMonth_.Substring(3, 2));
                }
            }

            // Only the month is used. The day is always the (non-leap) last day of that month.
            CreateCutOffDate(out cutOffDateForDevice_, out cutOffDateForDisplay_, everyYear_, year_, month);
        }
        #endregion
        //===============
        #region Privates
        //===============

        #region Constants

        #endregion
        #region Data
        private static String[] _lastMonthDays = null;
        private static readonly object _lastMonthDaysLock = new object();
        
        private static String[] _lastMonthDaysLong = null;
        private static readonly object _lastMonthDaysDescriptionsLock = new object();
        #endregion
        /************************************************************************/
        #region Methods
        #endregion
        #endregion
    }
}
