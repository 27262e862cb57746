/*
 * Stores a TaldetecDateTime as the value of a data item. The Value and InitValue setters turn
 * incoming objects into a TaldetecDateTime and pass them to a shared SetDateTime routine, which
 * treats empty the same as null and writes only when the value actually changes. The getters never
 * return null: a missing value reads as an empty TaldetecDateTime. Valid, Undefined and the
 * placeholder text built in GetDefaultValue all combine the base flags with the state of the
 * stored value, and every comparison goes through ItemValue.
 */
using System;
using System.ComponentModel;

using Taldetec.Api.Core;
using Taldetec.Api.Data;
using Taldetec.Api.Data.Converters;
using Taldetec.Api.Extensions;
using Taldetec.Api.Tools;

namespace Taldetec.Api.Data.DataItems
{
	/// <summary>
	/// Data item is based on the date time.
	/// </summary>
	[Serializable]
    [TypeConverter(typeof(DataItemDateTimeConverter))]
    public abstract class DataItemDateTime : 
        DataItemValue<TaldetecDateTime>, 
        IComparable<DataItemDateTime>, 
        IEquatable<DataItemDateTime>,
        IComparable<DateTime>,
        IEquatable<DateTime>
	{
		#region Construction & Initialization

		protected DataItemDateTime(DataItemCollection itemCollection_
                                 , EDataItem id_
                                 , TaldetecDateTime value_, bool isValid_
                                 , DataItemCategory category_)
			: base(itemCollection_, id_, value_, isValid_, category_)
		{
        }
        #endregion Construction & Initialization
        #region Public & private methods
        /// <summary>
        /// Starts from the base text and replaces it only for the Invalid and Empty
        /// representations, building a date placeholder and, where the value carries a time, a time
        /// placeholder.
        /// </summary>
        protected override string GetDefaultValue(EValueRepresentation valueRep_)
        {
            string result = base.GetDefaultValue(valueRep_);

            TaldetecDateTime value = this.ItemValue;
            // The item counts as set only if both the item flag and the TaldetecDateTime's own
            // validity hold.
            bool isSet = this.Valid;
            if (isSet)
            {
                if (value.Valid == false) isSet = false;
            }
            // The empty-date placeholder is used unless the value is set, not empty and expects
            // neither DateOnly nor DateTime; for example, a valid, non-empty TimeOnly value skips
            // it, while any DateOnly or DateTime value uses it.
            if (!(isSet && (value.IsEmpty == false) && (value.PartsExpected != TaldetecDateTime.EPartsIncluded.DateOnly)) || (value.PartsExpected == TaldetecDateTime.EPartsIncluded.DateTime))
            {
                if (valueRep_ == EValueRepresentation.Invalid)
                    result = TaldetecDateTimeFormatHelper.GetEmptyDateAsShortString();
                else if (valueRep_ == EValueRepresentation.Empty)
                    result = TaldetecDateTimeFormatHelper.GetEmptyDateAsShortString();
            }

            // The time placeholder is appended only for a non-empty value that expects TimeOnly or
            // DateTime, with a space after any date text, such as empty date + " " + invalid time
            // for a DateTime value in the Invalid representation.
            if (value.IsEmpty == false)
            {
                if ((value.PartsExpected == TaldetecDateTime.EPartsIncluded.TimeOnly) || (value.PartsExpected == TaldetecDateTime.EPartsIncluded.DateTime))
                {
                    string time = String.Empty;
                    if (valueRep_ == EValueRepresentation.Invalid)
                        time = TaldetecDateTimeFormatHelper.GetInvalidTime(Culture);
                    else if (valueRep_ == EValueRepresentation.Empty)
                        time = TaldetecDateTimeFormatHelper.GetEmptyTime(Culture);


                    if (result.Length > 0)
                        result += " ";
                    result += time;
                }
            }

            return result;
        }

        /// <summary>
        /// A null DateTimeUnsafe becomes a null value, which SetDateTime treats as clearing the
        /// target.
        /// </summary>
        private void SetDateTime(DateTimeUnsafe dateTimeUnsafe_, bool setInitValue_ = false)
        {
            TaldetecDateTime value = null;
            if (dateTimeUnsafe_ != null)
                value = new TaldetecDateTime(dateTimeUnsafe_, TaldetecDateTime.EPartsIncluded.DateTime, TaldetecDateTime.EDateIntervals.NoIntervals);

            SetDateTime(value, setInitValue_);
        }

        /// <summary>
        /// A DateTime always produces a value with date and time parts and no intervals.
        /// </summary>
        private void SetDateTime(DateTime dateTime_, bool setInitValue_ = false)
        {
            TaldetecDateTime value = null;
            value = new TaldetecDateTime(dateTime_, TaldetecDateTime.EPartsIncluded.DateTime, TaldetecDateTime.EDateIntervals.NoIntervals);
            SetDateTime(value, setInitValue_);
        }

        /// <summary>
        /// Writes the init value when setInitValue_ is true and the current value otherwise.
        /// </summary>
        private void SetDateTime(TaldetecDateTime taldetecDateTime_, bool setInitValue_ = false)
        {
            TaldetecDateTime val;
            if (setInitValue_)
                val = this.InitItemValue;
            else
                val = this.ItemValue;
            // Empty is treated as null on both sides, so swapping null for an empty value does not
            // count as a change.
            if ((val != null) && val.IsEmpty)
                val = null;
            if ((taldetecDateTime_ != null) && taldetecDateTime_.IsEmpty)
                taldetecDateTime_ = null;

            bool differ = false;

            if ((val == null) && (taldetecDateTime_ != null))
                differ = true;
            else
                if ((val != null) && (taldetecDateTime_ == null))
                differ = true;
            else
                    if ((val != null) && (val.Equals(taldetecDateTime_) == false))
                differ = true;


            if (differ)
            {
                // Clearing the current value also marks the item invalid; clearing the init value
                // leaves the flags alone.
                if (taldetecDateTime_ == null)
                {
                    if (setInitValue_)
                        base.InitValue = null;
                    else
                    {
                        base.Value = null;
                        this.Valid = false;// Data set to invalid state due to empty value assignment.
                    }
                }
                else
                {
                    // With no stored value a new TaldetecDateTime is built from the argument;
                    // otherwise the stored object is updated through CopyFrom instead of being
                    // replaced.
                    if (val == null)
                    {
                        if (setInitValue_)
                            base.InitValue = new TaldetecDateTime(taldetecDateTime_);
                        else
                            base.Value = new TaldetecDateTime(taldetecDateTime_);
                    }
                    else
                    {
                        if (setInitValue_)
                            (base.InitValue as TaldetecDateTime).CopyFrom(taldetecDateTime_);
                        else
                            (base.Value as TaldetecDateTime).CopyFrom(taldetecDateTime_);
                    }
                }

                // Only a change to the current value sets Modified.
                if (setInitValue_ == false)
                    Modified = true;
            }
        }

        public override int CompareTo(object obj_)
        {
            // A null argument throws here, whereas the typed overload below returns 1 for null.
            if (obj_ == null)
                throw new ArgumentNullException("obj_");

            DataItemDateTime di = obj_ as DataItemDateTime;
            if (di != null)
                return CompareTo(di);

            // Objects that are not DataItemDateTime fall back to the base comparison.
            return base.CompareTo(obj_);
        }

		public virtual int CompareTo(DataItemDateTime other_)
		{
			int result;
			// Any item sorts after null.
			if (other_ == null)
			{
				result = 1;
			}
			else
			{
				result = CompareTo(other_.ItemValue);
			}
			return result;
		}

		public virtual bool Equals(DataItemDateTime other_)
		{
			return CompareTo(other_) == 0;
        }

        /// <summary>
        /// Both DateTime overloads delegate to the TaldetecDateTime comparison of the stored value.
        /// </summary>
        public virtual int CompareTo(DateTime otherValue_)
        {
            return ItemValue.CompareTo(otherValue_);
        }

        public virtual bool Equals(DateTime otherValue_)
        {
            return CompareTo(otherValue_) == 0;
        }
        public override int CompareTo(TaldetecDateTime otherValue_)
		{
			return ItemValue.CompareTo(otherValue_);
		}

		#endregion Public & private methods
		#region Properties

		public override EDataType DataType
		{
			get { return EDataType.DateTime; }
		}

		public override bool Valid
		{
			set
			{
                base.Valid = value;
			}
			// An empty value leaves the base flag as it is; a non-empty value must also be valid
			// itself.
			get
			{
                bool result = base.Valid;
                TaldetecDateTime n = ItemValue;
                if (result && (n != null) && (n.IsEmpty == false))
                    result = n.Valid;

                return result;
			}
		}

		public override bool Undefined
		{
            set
            {
                base.Undefined = value;
            }
            // An empty value makes the item undefined even when the base flag is clear.
            get
            {
                return ItemValue.IsEmpty || base.Undefined;
            }
        }

		/// <summary>
		/// Gets or sets the init value.
		/// </summary>
		/// <value>The init value.</value>
		public override object InitValue
		{
			get
			{
				// Null is never exposed: a missing value reads as an empty TaldetecDateTime.
				if (base.InitValue == null)
                    return TaldetecDateTime.GetEmpty();
                return base.InitValue;
            }
			set
			{
                // A null init value is stored directly as an empty TaldetecDateTime, bypassing the
                // change check in SetDateTime.
                if (value == null)
                {
                    TaldetecDateTime val = TaldetecDateTime.GetEmpty();
                    base.InitValue = val;
                    return;
                }

                TaldetecDateTime dtVal;
                DateTimeUnsafe dtUnsafe;
                DateTime dt;

                // Conversion is tried as TaldetecDateTime, then DateTimeUnsafe, then DateTime.
                // Both of the latter are stored with date and time parts and no intervals.
                if (ConvertToType(value, out dtVal))
                    SetDateTime(dtVal, true);
                else if (this.ConvertToType(value, out dtUnsafe))
                    SetDateTime(dtUnsafe, true);
                else if (this.ConvertToType(value, out dt))
                    SetDateTime(dt, true);
                else
                    throw new ArgumentException("value must be datetime!");
            }
		}

		/// <summary>
		/// Gets or sets the value.
		/// </summary>
		/// <value>The value.</value>
		public override object Value
		{
			get
			{
				if (base.Value == null)
                    return TaldetecDateTime.GetEmpty();

                return base.Value;
            }
			set
			{

                // Null resets the current value to the init value; if the init value is empty,
                // this clears the value and marks the item invalid, and Modified is set whenever
                // something changes.
                if (value == null)
                {
                    SetDateTime(InitItemValue, false);
                    return;
                }

                TaldetecDateTime dtVal;
                DateTimeUnsafe dtUnsafe;
                DateTime dt;
                if (ConvertToType(value, out dtVal))
                    SetDateTime(dtVal, false);
                else if (this.ConvertToType(value, out dtUnsafe))
                    SetDateTime(dtUnsafe, false);
                else if (this.ConvertToType(value, out dt))
                    SetDateTime(dt, false);
                else
                    throw new ArgumentException("value must be datetime!");
            }
		}

		#endregion Properties


        /// <summary>
        /// Invalid takes precedence over undefined, and only an item that is both valid and defined
        /// shows the text of its value.
        /// </summary>
        public override string ToString()
        {
            string result = String.Empty;
            if (this.Valid == false)
                result = this.GetInvalidValueRepresentation();
            else if (this.Undefined || (this.Value == null))
                result = this.GetUndefinedValueRepresentation();
            else
                result = this.Value.ToString();
            return result;
        }
    }
}
