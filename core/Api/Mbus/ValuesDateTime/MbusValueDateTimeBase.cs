/*
 * Base for date and time values: holds the decoded date in ValueDateTime and funnels every input
 * through SetValueDateTime, which replaces null or empty dates with the shared empty instance.
 * LoadFrom, the interval and parts queries and the string forms all treat a null ValueDateTime as
 * no date, falling back to defaults or to the base text.
 */
using System.Collections.Generic;
using Taldetec.Api.Data;
using Cnv = Taldetec.Api.Data.Convertor;

namespace Taldetec.Api.Mbus.ValuesDateTime
{
    /// <summary>
    /// Base class for all the values
    /// that represents the Date and/or time
    /// </summary>
    public abstract class MbusValueDateTimeBase : MbusValue
    {
        #region Constructors
        protected MbusValueDateTimeBase() : this(0)
        {
        }

        protected MbusValueDateTimeBase(int sizeInBytes_)
            : base(sizeInBytes_, null)
        {
        }

        /// <summary>
        /// Dates given directly assume four bytes and are stored through SetValueDateTime, so an
        /// empty date becomes the shared empty instance.
        /// </summary>
        protected MbusValueDateTimeBase(TaldetecDateTime dateTimeValue_)
            : base(4)
        {
            SetValueDateTime(dateTimeValue_);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Access to the member variable of the type TaldetecDateTime
        /// </summary>
        public virtual TaldetecDateTime ValueDateTime { get; protected set; }

        /// <summary>
        /// On true when no date/time is set or it is empty
        /// </summary>
        public virtual bool IsEmpty
        {
            get
            {
                // Null and empty dates both count as empty.
                var empt = true;
                if ((ValueDateTime != null) && (!ValueDateTime.IsEmpty))
                {
                    empt = false;
                }
                return empt;
            }
        }
        #endregion

        /// <summary>
        /// Accepts null, a TaldetecDateTime or another date value. Null and empty inputs are stored
        /// as the shared empty instance. Returns false for any other type and leaves ValueDateTime
        /// unchanged.
        /// </summary>
        protected bool SetValueDateTime(object data_)
        {
            if (data_ == null)
            {
                ValueDateTime = TaldetecDateTime.GetEmpty();
                return true;
            }

            bool result = false;

            var dt = data_ as TaldetecDateTime;
            if (dt != null)
            {
                if (dt.IsEmpty)
                {
                    ValueDateTime = TaldetecDateTime.GetEmpty();
                }
                else
                {
                    ValueDateTime = dt;
                }
                result = true;
            }
            else
            {
                var mv = data_ as MbusValueDateTimeBase;
                if (mv != null)
                {
                    // A source value whose date is null also yields the empty instance rather than
                    // null.
                    if ((mv.ValueDateTime == null) || (mv.ValueDateTime.IsEmpty))
                    {
                        ValueDateTime = TaldetecDateTime.GetEmpty();
                    }
                    else
                    {
                        // The other value's TaldetecDateTime instance is shared here, not copied.
                        ValueDateTime = mv.ValueDateTime;
                    }
                    result = true;
                }
            }

            return result;
        }

        #region Overrides
        /// <summary>
        /// A failed SetValueDateTime alone leaves the old date; a failed load instead clears
        /// ValueDateTime to null and marks the value invalid, so IsEmpty then reports true and
        /// PartsIncluded reports Empty.
        /// </summary>
        public override void LoadFrom(object data_)
        {
            var result = SetValueDateTime(data_);
            if (result == false)
            {
                ValueDateTime = null;
                SetValid(false);
            }
        }

        public override IEnumerable<MbusValue> GetList()
        {
            throw new System.NotImplementedException();
        }
        #endregion

        /// <summary>
        /// NoInterval when no date is stored.
        /// </summary>
        public TaldetecDateTime.EDateIntervals DateIntervals
        {
            get
            {
                var dtv = TaldetecDateTime.EDateIntervals.NoInterval;
                if (ValueDateTime != null)
                {
                    dtv = ValueDateTime.DateIntervals;
                }
                return dtv;
            }
        }

        /// <summary>
        /// Empty for both a null and an empty date; MbusValueDateG relies on this to encode both as
        /// 0xFFFF.
        /// </summary>
        public TaldetecDateTime.EPartsIncluded PartsIncluded
        {
            get
            {
                var dtv = TaldetecDateTime.EPartsIncluded.Empty;
                if ((ValueDateTime != null) && (ValueDateTime.IsEmpty == false))
                {
                    dtv = ValueDateTime.PartsIncluded;
                }
                return dtv;
            }
        }

        /// <summary>
        /// Uses the date's own text when one is stored, otherwise the base text.
        /// </summary>
        public override string ToString()
        {
            string result;
            if (ValueDateTime != null)
            {
                result = ValueDateTime.ToString();
            }
            else
            {
                result = base.ToString();
            }
            return result;
        }

        public override string ToExString()
        {
            string result;
            if (ValueDateTime != null)
            {
                result = Cnv.ToExString(ValueDateTime, true, true);
            }
            else
            {
                result = base.ToExString();
            }
            return result;
        }
    }
}
