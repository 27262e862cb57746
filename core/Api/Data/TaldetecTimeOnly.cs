using System;
using Taldetec.Api.Core;
using Taldetec.Api.Extensions;

namespace Taldetec.Api.Data
{
    /// <summary>
    /// View simply to have access to the reduced Date Types of TaldetecDateTime (that's why this is TaldetecDateTime).
    /// </summary>
    [Serializable]
    public class TaldetecTimeOnly : TaldetecDateTime, ICloneable, IComparable<TaldetecTimeOnly>, IEquatable<TaldetecTimeOnly>
    {
        /// <summary>
        /// Standard Constructor. Sets the included and expected parts to TimeOnly.
        /// </summary>
        /// <remarks>
        ///     private so no one can access it.
        /// </remarks>
        private TaldetecTimeOnly()
        {
            PartsIncluded = EPartsIncluded.TimeOnly;
            PartsExpected = EPartsIncluded.TimeOnly;
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="copyTime_">TaldetecDateTime</param>
        public TaldetecTimeOnly(TaldetecDateTime copyTime_)
            : this()
        {
            // A null source leaves the instance as the private constructor set it, with both parts
            // marked TimeOnly.
            if (copyTime_ == null)
            {
                return;
            }

            CopyFrom(copyTime_);
            // Passing false keeps the copied PartsExpected so the block below can narrow it the
            // same way PartsIncluded was narrowed.
            CheckAndInitIntervalsAndParts(false);

            // The date half is dropped from the expectation: DateTime becomes TimeOnly, and
            // DateOnly becomes EmptyDateTime since nothing of it is left.
            if (PartsExpected == EPartsIncluded.DateTime)
            {
                PartsExpected = EPartsIncluded.TimeOnly;
            }
            else if (PartsExpected == EPartsIncluded.DateOnly)
            {
                PartsExpected = EPartsIncluded.EmptyDateTime;
            }
        }

        /// <summary>
        /// Constructor sets the time without accounting for the UTC Offset.
        /// </summary>
        /// <param name="dtUnsafe_">A unsafe date time with UnsafeTicks set to hold the time in SECONDS and no offset applied.</param>
        /// <param name="partsIncluded_">TaldetecDateTime.EPartsIncluded</param>
        /// <param name="dateIntervals_">TaldetecDateTime.EDateIntervals</param>
        public TaldetecTimeOnly(DateTimeUnsafe dtUnsafe_, EPartsIncluded partsIncluded_ = EPartsIncluded.TimeOnly, EDateIntervals dateIntervals_ = EDateIntervals.NoIntervals)
            : base(dtUnsafe_, partsIncluded_, dateIntervals_)
        {
            CheckAndInitIntervalsAndParts();
        }

        /// <summary>
        /// Constructor sets the time without accounting for the UTC Offset.
        /// </summary>
        /// <param name="dateTime_">DateTime</param>
        /// <param name="partsIncluded_">TaldetecDateTime.EPartsIncluded</param>
        /// <param name="dateIntervals_">TaldetecDateTime.EDateIntervals</param>
        public TaldetecTimeOnly(DateTime dateTime_, EPartsIncluded partsIncluded_ = EPartsIncluded.TimeOnly, EDateIntervals dateIntervals_ = EDateIntervals.NoIntervals)
            : base(dateTime_, partsIncluded_, dateIntervals_)
        {
            CheckAndInitIntervalsAndParts();
        }

        /// <summary>
        /// Constructor sets the time without accounting for the UTC Offset.
        /// </summary>
        /// <param name="hour_">int</param>
        /// <param name="minute_">int</param>
        /// <param name="second_">int</param>
        /// <param name="millisecond_">int</param>
        public TaldetecTimeOnly(int hour_, int minute_, int second_ = 0, int millisecond_ = 0)
            : base(hour_, minute_, second_, millisecond_)
        {
        }

        /// <summary>
        /// Strips every date interval and reduces PartsIncluded to its time half, so a date never
        /// survives in this type.
        /// </summary>
        private void CheckAndInitIntervalsAndParts(bool resetPartsExpected_ = true)
        {
            // All date interval flags are cleared, whichever of them were set on the source.
            DateIntervals = DateIntervals.RemoveFlag(EDateIntervals.AllDateIntervals);

            if (PartsIncluded == EPartsIncluded.DateTime)
            {
                PartsIncluded = EPartsIncluded.TimeOnly;
            }
            else if (PartsIncluded == EPartsIncluded.DateOnly)
            {
                PartsIncluded = EPartsIncluded.EmptyDateTime;
            }

            if (resetPartsExpected_)
            {
                // By default the expected parts follow the narrowed included parts.
                PartsExpected = PartsIncluded;
            }
        }

        #region public -----------------------------------------------------------------------------------------------

        /// <summary>
        /// The empty state of this type, built from the not defined date time with no parts and no intervals.
        /// </summary>
        private static readonly TaldetecTimeOnly Empty = new TaldetecTimeOnly(
            NotDefinedDateTime, EPartsIncluded.EmptyDateTime, EDateIntervals.NoIntervals);

        /// <summary>
        /// Returns a fresh copy each time so callers can change it without altering the shared
        /// Empty instance.
        /// </summary>
        public static TaldetecTimeOnly GetEmpty()
        {
            return new TaldetecTimeOnly(Empty);
        }

        public int CompareTo(TaldetecTimeOnly other_)
        {
            return base.CompareTo(other_);
        }

        public bool Equals(TaldetecTimeOnly other_)
        {
            return CompareTo(other_) == 0;
        }

        /// <summary>
        /// Hides the base Clone so the copy comes back as TaldetecTimeOnly and goes through the
        /// narrowing in the copy constructor.
        /// </summary>
        public new object Clone()
        {
            return new TaldetecTimeOnly(this);
        }

        #endregion
    }
}
