/*
 * Represents a date-only variant of the base date-time type. The copy, DateTimeUnsafe and DateTime
 * constructors clear time intervals and map included parts so no time component is carried. The
 * copy constructor keeps the source's expected parts but maps them the same way. The other two
 * constructors reset expected parts to match included parts. Comparison defers to the base class,
 * and clones and the empty value are built through the copy constructor.
 */
using System;
using Taldetec.Api.Extensions;

namespace Taldetec.Api.Data
{
    [Serializable]
    public class TaldetecDateOnly : TaldetecDateTime, ICloneable, IComparable<TaldetecDateOnly>, IEquatable<TaldetecDateOnly>
    {
        private TaldetecDateOnly()
        {
            PartsIncluded = EPartsIncluded.DateOnly;
            PartsExpected = EPartsIncluded.DateOnly;
        }
  
        public TaldetecDateOnly(TaldetecDateTime copyDate_)
			: this()
        {
            // A null source leaves the instance as the private constructor set it, with DateOnly
            // both included and expected.
            if (copyDate_ == null)
                return;

            CopyFrom(copyDate_);
            CheckAndInitIntervalsAndParts(false);

			// Passing false above keeps the copied expected parts, so they are mapped here the
			// same way as included parts: DateTime becomes DateOnly and TimeOnly becomes
			// EmptyDateTime.
			if (PartsExpected == EPartsIncluded.DateTime)
				PartsExpected = EPartsIncluded.DateOnly;
			else if (PartsExpected == EPartsIncluded.TimeOnly)
				PartsExpected = EPartsIncluded.EmptyDateTime;
        }
  
        public TaldetecDateOnly(Core.DateTimeUnsafe dtUnsafe_, EPartsIncluded partsIncluded_ = EPartsIncluded.DateOnly, EDateIntervals dateIntervals_ = EDateIntervals.NoIntervals) 
			: base(dtUnsafe_, partsIncluded_, dateIntervals_)
        {
            CheckAndInitIntervalsAndParts();
        }

        public TaldetecDateOnly(DateTime dateTime_, EPartsIncluded partsIncluded_ = EPartsIncluded.DateOnly, EDateIntervals dateIntervals_ = EDateIntervals.NoIntervals)
			: base(dateTime_, partsIncluded_, dateIntervals_)
        {
            CheckAndInitIntervalsAndParts();
        }

        public TaldetecDateOnly(int year_, int month_, int day_) 
			: base(year_, month_, day_)
        {
        }


		#region common methods

		private void CheckAndInitIntervalsAndParts(bool resetPartsExpected_ = true)
        {
            // Only time interval flags are cleared; any date interval flags stay set.
            DateIntervals = DateIntervals.RemoveFlag(EDateIntervals.AllTimeIntervals);

			if (PartsIncluded == EPartsIncluded.DateTime) 
				PartsIncluded = EPartsIncluded.DateOnly;
			else if (PartsIncluded == EPartsIncluded.TimeOnly)
				PartsIncluded = EPartsIncluded.EmptyDateTime;

			if (resetPartsExpected_) 
				PartsExpected = PartsIncluded;
        }

		private static readonly TaldetecDateOnly Empty = new TaldetecDateOnly(NotDefinedDateTime, EPartsIncluded.EmptyDateTime, EDateIntervals.NoIntervals);

		#endregion



		#region static methods

        public static TaldetecDateOnly GetEmpty()
        {
            // Hands out a new instance copied from the shared Empty value rather than Empty
            // itself.
            return new TaldetecDateOnly((TaldetecDateTime)Empty);
        }

		#endregion



		#region implemented operators

		public int CompareTo(TaldetecDateOnly other_)
		{
			return base.CompareTo(other_);
		}

		public bool Equals(TaldetecDateOnly other_)
		{
			// Equality is defined as a base comparison result of zero, so it follows the same
			// rules as CompareTo.
			return CompareTo(other_) == 0;
		}

		public object Clone()
		{
			return new TaldetecDateOnly((TaldetecDateTime)this);
		}

		#endregion
    }
}
