/*
 * Holds one integer of 1, 2, 3, 4, 6 or 8 bytes, plus a signed/unsigned flag, in a struct whose
 * value fields share overlapping storage, and hands it back as the matching CLR type. Values come
 * in through the typed constructors, the object constructor or SetValue(dynamic), which maps the
 * runtime type to a byte count and sign flag and passes them to the private SetValue; that method
 * picks the width tag and writes the field for it. GetValue reads the field chosen by the tag and
 * returns it as signed or unsigned, or null when no tag is set; Value, HasValue and Int64Value all
 * go through it. The narrower getters start from Int64Value, reject values above their unsigned
 * maximum and mask to their width. Because fields overlap, every writer zeros all of them before
 * storing one.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.CSharp.RuntimeBinder;
using Taldetec.Api.Extensions;

namespace Taldetec.Api.Core
{
    /// <summary>
    /// Explicit layout puts every value field inside the same first eight bytes, with the tag and
    /// sign flag after them at offsets 8 and 9, so writing one value field changes bytes that the
    /// others read.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct IntUnion
    {
        #region -Properties-

        /// <summary>
        /// Decides which overlapping field GetValue reads; None means no value is held.
        /// </summary>
        public EIntUnionType UnionType
        {
            get { return this._unionType; }
        }

        public Byte SizeInBytes
        {
            get
            {
                Byte sizeInBytes_;

                // Int24 reports 3 and Int48 reports 6, so a 5-byte request stored under the Int48
                // tag later reports 6; None and unknown tags give 0.
                switch (this.UnionType)
                {
                    case EIntUnionType.Int8:
                        sizeInBytes_ = 1;
                        break;
                    case EIntUnionType.Int16:
                        sizeInBytes_ = 2;
                        break;
                    case EIntUnionType.Int24:
                        sizeInBytes_ = 3;
                        break;
                    case EIntUnionType.Int32:
                        sizeInBytes_ = 4;
                        break;
                    case EIntUnionType.Int48:
                        sizeInBytes_ = 6;
                        break;
                    case EIntUnionType.Int64:
                        sizeInBytes_ = 8;
                        break;
                    default:
                        sizeInBytes_ = 0;
                        break;
                }

                return(sizeInBytes_);
            }
        }

        public Boolean IsSigned
        {
            get { return(this._isSigned); }
        }

        /// <summary>
        /// True whenever the tag names one of the six widths, since GetValue returns null only for
        /// None or an unknown tag; Clear makes it false without erasing the stored bytes.
        /// </summary>
        public Boolean HasValue
        {
            get { return((this.Value != null)); }
        }

        public dynamic Value
        {
            get { return(this.GetValue()); }
            set { this.SetValue(value); }
        }

        public Int64 Int64Value
        {
            get
            {
                // An empty union also yields 0 here, so a result of 0 alone does not show whether
                // a stored zero exists; check HasValue for that.
                dynamic value_ = this.GetValue();

                if (value_ == null)
                {
                    return(0);
                }
                else if (value_ is UInt64)
                    return((Int64)value_);
                else if (value_ is Int64)
                    return(value_);
                else if (value_ is UInt32)
                    return((Int64)value_);
                else if (value_ is Int32)
                    return(value_);
                else if (value_ is UInt16)
                    return((Int64)value_);
                else if (value_ is Int16)
                    return((Int64)value_);
                else if (value_ is Byte)
                    return((Int64)value_);
                else if (value_ is SByte)
                    return((Int64)value_);
                else
                    return(0);
            }
        }

        public Int64 Int48Value
        {
            get
            {
                Int64 value64_ = this.Int64Value;

                // The check bounds only from above, so negatives pass and are masked: -1 comes
                // back as 0xFFFFFFFFFFFF (281474976710655).
                if (value64_ > 0xFFFFFFFFFFFFL)
                    throw new System.OverflowException("Value is too big to be an Int48!");

                value64_ &= 0xFFFFFFFFFFFFL;

                return(value64_);
            }
        }
        
        public Int32 Int32Value
        {
            get
            {
                Int64 value64_ = this.Int64Value;

                // Same upper-bound-only check; the low 32 bits are then reinterpreted as Int32, so
                // 4294967295 comes back as -1 and -1 stays -1.
                if (value64_ > 0xFFFFFFFFL)
                    throw new System.OverflowException("Value is too big to be an Int32!");

                Int32 valueInt32_ = (Int32)(value64_ & 0xFFFFFFFFL);

                return(valueInt32_);
            }
        }
        
        public Int32 Int24Value
        {
            get
            {
                Int64 value64_ = this.Int64Value;

                if (value64_ > 0xFFFFFFL)
                    throw new System.OverflowException("Value is too big to be an Int24!");

                // Keeps only the low 24 bits without sign extension: -1 comes back as 16777215,
                // and 0x800000 stays 8388608.
                Int32 valueInt32_ = (Int32)(value64_ & 0xFFFFFFL);

                return(valueInt32_);
            }
        }
        
        public Int16 Int16Value
        {
            get
            {
                Int64 value64_ = this.Int64Value;

                if (value64_ > 0xFFFFL)
                    throw new System.OverflowException("Value is too big to be an Int16!");

                // 40000 passes the check and comes back as -25536 after the cast; negatives keep
                // their low 16 bits.
                Int16 valueInt16_ = (Int16)(value64_ & 0xFFFFL);

                return(valueInt16_);
            }
        }
        
        public SByte Int8Value
        {
            get
            {
                Int64 value64_ = this.Int64Value;

                if (value64_ > 0xFFL)
                    throw new System.OverflowException("Value is too big to be an SByte!");

                // Accepts 0 to 255 and any negative; 200 comes back as -56.
                SByte valueInt8_ = (SByte)(value64_ & 0xFFL);

                return(valueInt8_);
            }
        }

        #endregion

        #region -Fields-

        /// <summary>
        /// Used for Int64 tags and for size-0 values stored whole.
        /// </summary>
        [FieldOffset(0)]
        private long _i64Val;

        /// <summary>
        /// Same eight bytes as _i64Val; only the tag separates Int48 from Int64.
        /// </summary>
        [FieldOffset(0)]
        private long _i48Val;

        /// <summary>
        /// Begins at byte 4 of the shared eight bytes, on top of the upper half of _i64Val and
        /// _i48Val.
        /// </summary>
        [FieldOffset(4)]
        private Int32 _i32Val;

        /// <summary>
        /// Same bytes as _i32Val; only the tag separates 24-bit from 32-bit.
        /// </summary>
        [FieldOffset(4)]
        private Int32 _i24Val;

        /// <summary>
        /// Bytes 6 and 7, inside _i32Val.
        /// </summary>
        [FieldOffset(6)]
        private Int16 _i16Val;

        /// <summary>
        /// Last byte of the value area, shared by every wider field.
        /// </summary>
        [FieldOffset(7)]
        private SByte _i8Val;

        /// <summary>
        /// Lies outside the value area, so storing a value never changes the tag.
        /// </summary>
        [FieldOffset(8)]
        private EIntUnionType _unionType;

        /// <summary>
        /// The same bits read as signed or unsigned depending on this flag, as GetValue's casts
        /// show.
        /// </summary>
        [FieldOffset(9)]
        private Boolean _isSigned;

        #endregion

        #region -CTors-

        /// <summary>
        /// A struct constructor must assign every field before returning, hence the zeroing;
        /// unionType_ only chooses which field GetValue later reads, so a tag other than Int8 makes
        /// it read a field other than _i8Val.
        /// </summary>
        public IntUnion(SByte i8Val_, EIntUnionType unionType_ = EIntUnionType.Int8)
        {
            _i64Val = 0;
            _i48Val = 0;
            _i32Val = 0;
            _i24Val = 0;
            _i16Val = 0;
            _i8Val = 0;
            _i8Val = i8Val_;
            _isSigned = true;
            _unionType = unionType_;
        }

        public IntUnion(Byte ui8Val_, EIntUnionType unionType_ = EIntUnionType.Int8)
        {
            _i64Val = 0;
            _i48Val = 0;
            _i32Val = 0;
            _i24Val = 0;
            _i16Val = 0;
            // Stores the byte's bit pattern: 200 is kept as -56, and the unsigned flag makes
            // GetValue cast it back to 200.
            _i8Val = (SByte)ui8Val_;
            _isSigned = false;
            _unionType = unionType_;
        }

        public IntUnion(Int16 i16Val_, EIntUnionType unionType_ = EIntUnionType.Int16)
        {
            _i64Val = 0;
            _i48Val = 0;
            _i32Val = 0;
            _i24Val = 0;
            _i16Val = 0;
            _i8Val = 0;
            _isSigned = true;
            _i16Val = i16Val_;
            _unionType = unionType_;
        }
        
        public IntUnion(UInt16 ui16Val_, EIntUnionType unionType_ = EIntUnionType.Int16)
        {
            _i64Val = 0;
            _i48Val = 0;
            _i32Val = 0;
            _i24Val = 0;
            _i16Val = 0;
            _i8Val = 0;
            _isSigned = false;
            // 65535 is stored as -1 and returned as 65535 because _isSigned is false.
            _i16Val = (Int16)ui16Val_;
            _unionType = unionType_;
        }

        public IntUnion(Int32 i32Val_, EIntUnionType unionType_ = EIntUnionType.Int32)
        {
            _i64Val = 0;
            _i48Val = 0;
            _i32Val = 0;
            _i24Val = 0;
            _i16Val = 0;
            _i8Val = 0;
            _isSigned = true;
            _i32Val = i32Val_;
            _unionType = unionType_;
        }

        public IntUnion(UInt32 ui32Val_, EIntUnionType unionType_ = EIntUnionType.Int32)
        {
            _i64Val = 0;
            _i48Val = 0;
            _i32Val = 0;
            _i24Val = 0;
            _i16Val = 0;
            _i8Val = 0;
            _isSigned = false;
            // 4294967295 is stored as -1; GetValue casts it back to UInt32.
            _i32Val = (Int32)ui32Val_;
            _unionType = unionType_;
        }
        
        public IntUnion(Int64 i64Val_, EIntUnionType unionType_ = EIntUnionType.Int64)
        {
            _i64Val = 0;
            _i48Val = 0;
            _i32Val = 0;
            _i24Val = 0;
            _i16Val = 0;
            _i8Val = 0;
            _isSigned = true;
            _i64Val = i64Val_;
            _unionType = unionType_;
        }

        public IntUnion(UInt64 ui64Val_, EIntUnionType unionType_ = EIntUnionType.Int64)
        {
            _i64Val = 0;
            _i48Val = 0;
            _i32Val = 0;
            _i24Val = 0;
            _i16Val = 0;
            _i8Val = 0;
            _isSigned = false;
            // Values above Int64.MaxValue are stored as a negative bit pattern; GetValue restores
            // them as UInt64.
            _i64Val = (Int64)ui64Val_;
            _unionType = unionType_;
        }

        /// <summary>
        /// Null throws here, whereas SetValue would clear; the fields must all be assigned before
        /// the instance method SetValue may be called, and SetValue throws ArgumentException for
        /// any non-integer type.
        /// </summary>
        public IntUnion(object oVal_)
        {
            if (oVal_ == null)
                throw new ArgumentNullException("oVal_");

            _i64Val = 0;
            _i48Val = 0;
            _i32Val = 0;
            _i24Val = 0;
            _i16Val = 0;
            _i8Val = 0;
            _isSigned = true;
            _unionType = EIntUnionType.None;

            SetValue(oVal_);
        }

        /// <summary>
        /// Builds from a raw value and a byte width from 0 to 8, mapped to a tag as the private
        /// SetValue does; a larger width throws ArgumentOutOfRangeException.
        /// </summary>
        public IntUnion(Int64 i64Val_, Byte sizeInBytes_, Boolean isSigned_)
        {
            _i64Val = 0;
            _i48Val = 0;
            _i32Val = 0;
            _i24Val = 0;
            _i16Val = 0;
            _i8Val = 0;
            _isSigned = isSigned_;
            _unionType = EIntUnionType.None;

            this.SetValue(i64Val_, sizeInBytes_, isSigned_);
        }

        #endregion

        #region -Public methods-

        /// <summary>
        /// The tag picks the field and the flag the type: Int8 gives Byte or SByte, Int16 gives
        /// UInt16 or Int16, Int24 and Int32 give UInt32 or Int32, Int48 and Int64 give UInt64 or
        /// Int64.
        /// </summary>
        public dynamic GetValue()
        {
            switch (_unionType)
            {
                case EIntUnionType.Int8:
                    if (!_isSigned)
                        return((Byte)_i8Val);
                    else
                        return(_i8Val);

                case EIntUnionType.Int16:
                    if (!_isSigned)
                        return((UInt16)_i16Val);
                    else
                        return(_i16Val);

                // The 24-bit width returns the whole four-byte field, so all of _i24Val's bytes
                // count toward the result.
                case EIntUnionType.Int24:
                    if (!_isSigned)
                        return((UInt32)_i24Val);
                    else
                        return(_i24Val);

                case EIntUnionType.Int32:
                    if (!_isSigned)
                        return((UInt32)_i32Val);
                    else
                        return(_i32Val);

                case EIntUnionType.Int48:
                    if (!_isSigned)
                        return((UInt64)_i48Val);
                    else
                        return(_i48Val);

                case EIntUnionType.Int64:
                    if (!_isSigned)
                        return((UInt64)_i64Val);
                    else
                        return(_i64Val);

                case EIntUnionType.None:
                default:
                    return(null);
            }
        }

        /// <summary>
        /// Resets only the tag; value bytes and sign flag keep their contents until the next writer
        /// zeros them.
        /// </summary>
        public void Clear()
        {
            _unionType = EIntUnionType.None;
        }

        /// <summary>
        /// Maps the runtime integer type to a byte count and sign flag, e.g. a ushort 500 becomes
        /// (500, 2, false) and ends under the Int16 tag.
        /// </summary>
        public void SetValue(dynamic dynVal_)
        {
            if (dynVal_ == null)
            {
                this.Clear();
                return;
            }

            // The private SetValue writes only the one field for the chosen width, so without this
            // the overlapping bytes around it would keep earlier contents.
            _i64Val = 0;
            _i48Val = 0;
            _i32Val = 0;
            _i24Val = 0;
            _i16Val = 0;
            _i8Val = 0;
            _isSigned = true;
            _unionType = EIntUnionType.None;

            // Another IntUnion is copied through its Int64Value, reported width and sign, so an
            // Int48 source is re-stored with size 6 and an empty source clears this one.
            if (dynVal_ is IntUnion)
            {
                var intValue_ = (IntUnion)dynVal_;
                
                if (!intValue_.HasValue)
                {
                    this.Clear();
                    return;
                }
                
                this.SetValue(intValue_.Int64Value, intValue_.SizeInBytes, intValue_.IsSigned);
            }
            else if (dynVal_ is UInt64)
                this.SetValue((Int64)(UInt64)dynVal_, 8, false);
            else if (dynVal_ is Int64)
                this.SetValue((Int64)dynVal_, 8, true);
            else if (dynVal_ is UInt32)
                this.SetValue((Int64)(UInt32)dynVal_, 4, false);
            else if (dynVal_ is Int32)
                this.SetValue((Int64)(Int32)dynVal_, 4, true);
            else if (dynVal_ is UInt16)
                this.SetValue((Int64)(UInt16)dynVal_, 2, false);
            else if (dynVal_ is Int16)
                this.SetValue((Int64)(Int16)dynVal_, 2, true);
            else if (dynVal_ is Byte)
                this.SetValue((Int64)(Byte)dynVal_, 1, false);
            else if (dynVal_ is SByte)
                this.SetValue((Int64)(SByte)dynVal_, 1, true);
            else
            {
                // Any other type, such as decimal, float or string, ends here, and the message
                // names its runtime type.
                String msg_ = "Must be an integer type (but is '{0}')!";
                Type type_ = ((Object)dynVal_).GetType();
                msg_ = String.Format(msg_, type_.Name);
                throw new System.ArgumentException(msg_, "dynVal_");
            }
        }

        #endregion

        #region -Private methods-

        /// <summary>
        /// Maps the width to a tag: 1 to Int8, 2 to Int16, 3 to Int24, 4 to Int32, 5 and 6 to
        /// Int48, 7 and 8 to Int64, passing the value through MaskForByteSize before storing; it
        /// leaves other fields as they are, so callers zero them first.
        /// </summary>
        private void SetValue(Int64 i64Val_, byte sizeInBytes_, Boolean isSigned_)
        {
            if (sizeInBytes_ > 8)
                throw new System.ArgumentOutOfRangeException("sizeInBytes_", "ByteSize must be between 0...8!");

            _isSigned = isSigned_;

            // Size 0 stores the value whole under the Int64 tag, with no masking.
            if (sizeInBytes_ == 0)
            {
                _i64Val = i64Val_;
                _unionType = EIntUnionType.Int64;
            }
            else if (sizeInBytes_ <= 1)
            {
                _i8Val = (SByte)i64Val_.MaskForByteSize<Int64>(sizeInBytes_, false);
                _unionType = EIntUnionType.Int8;
            }
            else if (sizeInBytes_ <= 2)
            {
                _i16Val = (Int16)i64Val_.MaskForByteSize<Int64>(sizeInBytes_, false);
                _unionType = EIntUnionType.Int16;
            }
            else if (sizeInBytes_ <= 3)
            {
                _i24Val = (Int32)i64Val_.MaskForByteSize<Int64>(sizeInBytes_, false);
                _unionType = EIntUnionType.Int24;
            }
            else if (sizeInBytes_ <= 4)
            {
                _i32Val = (Int32)i64Val_.MaskForByteSize<Int64>(sizeInBytes_, false);
                _unionType = EIntUnionType.Int32;
            }
            else if (sizeInBytes_ <= 6)
            {
                // Size 5 lands here as well, so it is tagged Int48 and later reports 6 bytes.
                _i48Val = i64Val_.MaskForByteSize<Int64>(sizeInBytes_, false);
                _unionType = EIntUnionType.Int48;
            }
            else
            {
                _i64Val = i64Val_.MaskForByteSize<Int64>(sizeInBytes_, false);
                _unionType = EIntUnionType.Int64;
            }
        }

        #endregion
    }
}
