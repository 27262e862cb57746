namespace Taldetec.Api.Data
{
    using System;
    using Taldetec.Api.Core;
    using Taldetec.Api.Tools;

    /// <summary>
    /// A meter date and/or time: the value (DateTimeUnsafe, so out-of-range meter fields survive),
    /// which parts of it are present (PartsIncluded), which parts the item shows (PartsExpected)
    /// and the recurrence of a date (DateIntervals, e.g. a cut-off date "every year on 31.12.").
    /// The empty value and the special value ($, "not set" on the meter) carry no date.
    /// </summary>
    [Serializable]
    public class TaldetecDateTime : ICloneable, IComparable, IComparable<TaldetecDateTime>, IEquatable<TaldetecDateTime>
    {
        #region fields
        /// <summary>
        /// Which parts of the value are present. The plugins' names for the same parts are kept as
        /// synonyms (a walk-by date set and a month/year date are dates).
        /// </summary>
        [Flags]
        public enum EPartsIncluded
        {
            EmptyDateTime = 0,
            Empty = EmptyDateTime,
            NotIncluded = EmptyDateTime,
            DateOnly = 1,
            DMY = DateOnly,
            DatePart = DateOnly,
            MonthAndYear = DateOnly,
            CompleteWbDSDateTime = DateOnly,
            TimeOnly = 2,
            DateTime = DateOnly | TimeOnly,
            Time = DateTime,
            SpecialValue = 4,
            Special = SpecialValue,
            All = DateTime | SpecialValue
        }

        /// <summary>
        /// Recurrence of the value: EveryYear means the date repeats each year (the M-Bus year
        /// field 127), EveryMonth each month (month 15), EveryDay each day (day 0). No interval is a
        /// plain date (the plugins call it Date, SimpleDate, Once or None). Overflow and Undefined
        /// are what a meter reports instead of a date.
        /// </summary>
        [Flags]
        public enum EDateIntervals
        {
            NoIntervals = 0,
            NoInterval = NoIntervals,
            None = NoIntervals,
            Date = NoIntervals,
            SimpleDate = NoIntervals,
            Once = NoIntervals,
            EveryYear = 0x01,
            MonthLast = EveryYear,
            EveryMonth = 0x02,
            DayLast = EveryMonth,
            EveryDay = 0x04,
            DayFirst = EveryDay,
            AllDateIntervals = EveryYear | EveryMonth | EveryDay,
            EveryHour = 0x08,
            EveryMinute = 0x10,
            EverySecond = 0x20,
            AllTimeIntervals = EveryHour | EveryMinute | EverySecond,
            Overflow = 0x40,
            Undefined = 0x80
        }

        private DateTimeUnsafe _value = DateTimeUnsafe.Empty;
        #endregion

        #region methods
        protected TaldetecDateTime()
        {
            PartsIncluded = EPartsIncluded.EmptyDateTime;
            PartsExpected = EPartsIncluded.EmptyDateTime;
            DateIntervals = EDateIntervals.NoIntervals;
        }

        public TaldetecDateTime(TaldetecDateTime copy_)
            : this()
        {
            CopyFrom(copy_);
        }

        public TaldetecDateTime(DateTimeUnsafe value_, EPartsIncluded partsIncluded_ = EPartsIncluded.DateTime, EDateIntervals dateIntervals_ = EDateIntervals.NoIntervals)
        {
            _value = value_ ?? DateTimeUnsafe.Empty;
            PartsIncluded = partsIncluded_;
            PartsExpected = partsIncluded_;
            DateIntervals = dateIntervals_;
        }

        public TaldetecDateTime(DateTime value_, EPartsIncluded partsIncluded_ = EPartsIncluded.DateTime, EDateIntervals dateIntervals_ = EDateIntervals.NoIntervals)
            : this(new DateTimeUnsafe(value_), partsIncluded_, dateIntervals_)
        {
        }

        /// <summary>
        /// A date; the fields are taken as given, also when they are no real date.
        /// </summary>
        public TaldetecDateTime(int year_, int month_, int day_)
            : this(new DateTimeUnsafe(year_, month_, day_), EPartsIncluded.DateOnly)
        {
        }

        /// <summary>
        /// A time of day.
        /// </summary>
        public TaldetecDateTime(int hour_, int minute_, int second_, int millisecond_)
            : this(new DateTimeUnsafe(1, 1, 1, hour_, minute_, second_, millisecond_), EPartsIncluded.TimeOnly)
        {
        }

        public TaldetecDateTime(int year_, int month_, int day_, int hour_, int minute_, int second_, int millisecond_)
            : this(new DateTimeUnsafe(year_, month_, day_, hour_, minute_, second_, millisecond_), EPartsIncluded.DateTime)
        {
        }

        /// <summary>
        /// A new empty value (no parts, no intervals).
        /// </summary>
        public static TaldetecDateTime GetEmpty()
        {
            return new TaldetecDateTime(NotDefinedDateTime, EPartsIncluded.EmptyDateTime, EDateIntervals.NoIntervals);
        }

        public void CopyFrom(TaldetecDateTime other_)
        {
            if (other_ == null)
            {
                return;
            }
            _value = other_._value;
            PartsIncluded = other_.PartsIncluded;
            PartsExpected = other_.PartsExpected;
            DateIntervals = other_.DateIntervals;
        }

        /// <summary>
        /// Marks the value as the meter's special value ("not set"); the date fields stay.
        /// </summary>
        public void SetSpecialValue()
        {
            PartsIncluded = EPartsIncluded.SpecialValue;
        }

        /// <summary>
        /// Sets the date fields (e.g. year 127 for a cut-off date every year) and keeps the time;
        /// a value without a date part gets one.
        /// </summary>
        public void SetDate(int year_, int month_, int day_)
        {
            _value = new DateTimeUnsafe(year_, month_, day_, _value.Hour, _value.Minute, _value.Second, _value.Millisecond);
            if (!HasDate)
            {
                PartsIncluded = HasTime ? EPartsIncluded.DateTime : EPartsIncluded.DateOnly;
            }
        }

        /// <summary>
        /// Drops the time of day: the time fields become 00:00 and a date and time becomes a date.
        /// </summary>
        public void ClearTimePart()
        {
            _value = new DateTimeUnsafe(_value.Year, _value.Month, _value.Day);
            if (PartsIncluded == EPartsIncluded.DateTime)
            {
                PartsIncluded = EPartsIncluded.DateOnly;
            }
        }

        /// <summary>
        /// The value moved back by the span, with the same parts and intervals; a value that is no
        /// real date and time (empty, special, out of range) is returned unchanged as a copy.
        /// </summary>
        public static TaldetecDateTime operator -(TaldetecDateTime value_, TimeSpan span_)
        {
            if (value_ == null)
            {
                return null;
            }
            var result = (TaldetecDateTime)value_.Clone();
            if (!value_.IsEmpty && !value_.IsSpecialValue && value_._value.IsValid)
            {
                result._value = new DateTimeUnsafe(value_._value.DateTime - span_);
            }
            return result;
        }

        /// <summary>
        /// A copy of the same type (TaldetecDateOnly stays TaldetecDateOnly).
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>
        /// Empty values sort first, then special values, then the rest by the parts both values
        /// have (date first, then time), then by the parts included and the intervals.
        /// </summary>
        public int CompareTo(TaldetecDateTime other_)
        {
            if (other_ == null)
            {
                return 1;
            }

            int result = IsEmpty.CompareTo(other_.IsEmpty);
            if (result != 0 || IsEmpty)
            {
                return -result;
            }

            result = IsSpecialValue.CompareTo(other_.IsSpecialValue);
            if (result != 0 || IsSpecialValue)
            {
                return -result;
            }

            bool withDate = HasDate && other_.HasDate;
            bool withTime = HasTime && other_.HasTime;
            if (withDate)
            {
                result = Year.CompareTo(other_.Year);
                if (result == 0) result = Month.CompareTo(other_.Month);
                if (result == 0) result = Day.CompareTo(other_.Day);
            }
            if (result == 0 && withTime)
            {
                result = Hour.CompareTo(other_.Hour);
                if (result == 0) result = Minute.CompareTo(other_.Minute);
                if (result == 0) result = Second.CompareTo(other_.Second);
                if (result == 0) result = Millisecond.CompareTo(other_.Millisecond);
            }
            if (result == 0) result = PartsIncluded.CompareTo(other_.PartsIncluded);
            if (result == 0) result = DateIntervals.CompareTo(other_.DateIntervals);
            return result;
        }

        /// <summary>
        /// Compares with a DateTime taken with this value's parts and intervals.
        /// </summary>
        public int CompareTo(DateTime other_)
        {
            EPartsIncluded parts = (IsEmpty || IsSpecialValue) ? EPartsIncluded.DateTime : PartsIncluded;
            return CompareTo(new TaldetecDateTime(other_, parts, DateIntervals));
        }

        int IComparable.CompareTo(object obj_)
        {
            if (obj_ is DateTime)
            {
                return CompareTo((DateTime)obj_);
            }
            return CompareTo(obj_ as TaldetecDateTime);
        }

        public bool Equals(TaldetecDateTime other_)
        {
            return CompareTo(other_) == 0;
        }

        public override bool Equals(object obj_)
        {
            return Equals(obj_ as TaldetecDateTime);
        }

        public override int GetHashCode()
        {
            if (IsEmpty || IsSpecialValue)
            {
                return PartsIncluded.GetHashCode();
            }
            return (HasDate ? (Year * 13 + Month) * 32 + Day : 0) ^ (HasTime ? ((Hour * 60 + Minute) * 60 + Second) << 9 : 0);
        }

        /// <summary>
        /// The parts included, in the short patterns of the application culture; the special
        /// value is "$", an empty value the empty-date text.
        /// </summary>
        public override string ToString()
        {
            if (IsEmpty)
            {
                return TaldetecDateTimeFormatHelper.GetEmptyDateAsShortString();
            }
            if (IsSpecialValue)
            {
                return "$";
            }
            if (!HasTime)
            {
                return TaldetecDateTimeFormatHelper.FormatDate(null, _value);
            }
            if (!HasDate)
            {
                return TaldetecDateTimeFormatHelper.FormatTime(null, _value);
            }
            return TaldetecDateTimeFormatHelper.FormatDateTime(null, _value);
        }

        public string ToString(string format_)
        {
            return _value.ToString(format_);
        }

        public string ToString(string format_, IFormatProvider provider_)
        {
            return _value.ToString(format_, provider_);
        }
        #endregion

        #region properties
        /// <summary>
        /// The value used when there is no date; DateTime.MinValue, the same as the empty value.
        /// </summary>
        public static DateTime NotDefinedDateTime
        {
            get { return DateTime.MinValue; }
        }

        public DateTimeUnsafe ValueDateTime
        {
            get { return _value; }
        }

        public EPartsIncluded PartsIncluded { get; set; }

        /// <summary>
        /// The parts the owner wants shown (a device date and time expects both even when the
        /// meter sent only the date).
        /// </summary>
        public EPartsIncluded PartsExpected { get; set; }

        public EDateIntervals DateIntervals { get; set; }

        public int Year { get { return _value.Year; } }
        public int Month { get { return _value.Month; } }
        public int Day { get { return _value.Day; } }
        public int Hour { get { return _value.Hour; } }
        public int Minute { get { return _value.Minute; } }
        public int Second { get { return _value.Second; } }
        public int Millisecond { get { return _value.Millisecond; } }

        /// <summary>
        /// The value holds a date and a time.
        /// </summary>
        public bool IsDateTime
        {
            get { return HasDate && HasTime; }
        }

        public bool IsSpecialValue
        {
            get { return PartsIncluded == EPartsIncluded.SpecialValue; }
        }

        /// <summary>
        /// No parts, or a date part that holds the empty date (0001-01-01).
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                if (PartsIncluded == EPartsIncluded.EmptyDateTime)
                {
                    return true;
                }
                return HasDate && _value.IsEmptyDate;
            }
        }

        /// <summary>
        /// The parts included are real values (empty and special values are valid).
        /// </summary>
        public bool Valid
        {
            get
            {
                if (IsEmpty || IsSpecialValue)
                {
                    return true;
                }
                return (!HasDate || _value.IsValidDate) && (!HasTime || _value.IsValidTime);
            }
        }

        private bool HasDate
        {
            get { return (PartsIncluded & EPartsIncluded.SpecialValue) == 0 && (PartsIncluded & EPartsIncluded.DateOnly) != 0; }
        }

        private bool HasTime
        {
            get { return (PartsIncluded & EPartsIncluded.SpecialValue) == 0 && (PartsIncluded & EPartsIncluded.TimeOnly) != 0; }
        }
        #endregion
    }
}
