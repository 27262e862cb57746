using System;
using System.Globalization;

namespace Taldetec.Api.Extensions
{
    public static class BitExtensions
    {
        /// <summary>Determines if the given bit position is set.</summary>
        /// <typeparam name="T">An integer type.</typeparam>
        /// <param name="value_">The value to check for the given bit position.</param>
        /// <param name="bitPos_">The bit position to check.</param>
        /// <returns>True if <paramref name="bitPos_"/> is set; false otherwise.</returns>
        public static bool IsBitPosSet<T>(this T value_, byte bitPos_) where T : struct, IConvertible
        {
            ulong uval;
            // Negative signed values sign-extend, so bit 63 reads as set for any negative input.
            if (!ChangeToUInt64<T>(value_, out uval))
                return false;
            return (((long)uval & (1L << bitPos_)) != 0);
        }

        /// <summary>Determines if all bits set in <paramref name="checkBits_"/> are also set in this instance.</summary>
        /// <typeparam name="T">An integer type.</typeparam>
        /// <param name="value_">The value to check</param>
        /// <param name="checkBits_">The bits to check for. If 0, returns false.</param>
        /// <returns>
        /// True if all the bits set in <paramref name="checkBits_"/> are also set in this instance;
        /// otherwise false.
        /// </returns>
        public static bool AreAllBitsSet<T>(this T value_, T checkBits_) where T : struct, IConvertible
        {
            ulong ichk;
            if (!ChangeToUInt64<T>(checkBits_, out ichk))
                return false;
            if (ichk == 0)
                return false;

            ulong ival;
            if (!ChangeToUInt64<T>(value_, out ival))
                return false;
            return ((ival & ichk) == ichk);
        }

        /// <summary>Determines if any bit set in <paramref name="checkBits_"/> is also set in this instance.</summary>
        /// <typeparam name="T">An integer type.</typeparam>
        /// <param name="value_">The value to check</param>
        /// <param name="checkBits_">The bits to check for.</param>
        /// <returns>
        /// True if any bits are same; otherwise false. If <paramref name="checkBits_"/> is 0, returnes false.
        /// </returns>
        public static bool IsAnyBitSet<T>(this T value_, T checkBits_) where T : struct, IConvertible
        {
            ulong ichk;
            if (!ChangeToUInt64<T>(checkBits_, out ichk))
                return false;
            if (ichk == 0)
                return false;

            ulong ival;
            if (!ChangeToUInt64<T>(value_, out ival))
                return false;
            return ((ival & ichk) != 0);
        }

        /// <summary>Sets the bits specified by <paramref name="bitPos_"/></summary>
        /// <typeparam name="T">An integer type.</typeparam>
        /// <param name="value_">The value to check.</param>
        /// <param name="bitPos_">The bit position to set.</param>
        /// <returns>A new value with the bit set; returns <paramref name="value_"/> on failures.</returns>
        public static T SetBitPos<T>(this T value_, byte bitPos_) where T : struct, IConvertible
        {
            ulong ival;
            if (!ChangeToUInt64<T>(value_, out ival))
                return value_;

            // Signed results are cut back to the width of T, so setting bit 31 of an int
            // gives a negative int.
            ival |= ((ulong)1 << bitPos_);

            return FromUInt64Bits<T>(ival);
        }

        /// <summary>Clears the bit specified by <paramref name="bitPos_"/>.</summary>
        /// <typeparam name="T">An integer type.</typeparam>
        /// <param name="value_">The value to check.</param>
        /// <param name="bitPos_">The bit position to clear.</param>
        /// <returns>A new value with the bit cleared; returns <paramref name="value_"/> on failures.</returns>
        public static T ClearBitPos<T>(this T value_, byte bitPos_) where T : struct, IConvertible
        {
            ulong ival;
            if (!ChangeToUInt64<T>(value_, out ival))
                return value_;

            ival &= ~((ulong)1 << bitPos_);

            return FromUInt64Bits<T>(ival);
        }

        /// <summary>Sets the bits specified by <paramref name="bits_"/></summary>
        /// <typeparam name="T">An integer type.</typeparam>
        /// <param name="value_">The value to check.</param>
        /// <param name="bits_">The bits to set.</param>
        /// <returns>A new value with the bits set; returns <paramref name="value_"/> on failures.</returns>
        public static T SetBits<T>(this T value_, T bits_) where T : struct, IConvertible
        {
            ulong ival, ichk;
            if (!ChangeToUInt64<T>(value_, out ival)
                || !ChangeToUInt64<T>(bits_, out ichk))
            {
                return value_;
            }

            ival |= ichk;

            return FromUInt64Bits<T>(ival);
        }

        /// <summary>Clears the bits specified by <paramref name="bits_"/>.</summary>
        /// <typeparam name="T">An integer type.</typeparam>
        /// <param name="value_">The value to check.</param>
        /// <param name="bits_">The bits to clear.</param>
        /// <returns>A new value with the bits cleared; returns <paramref name="value_"/> on failures.</returns>
        public static T ClearBits<T>(this T value_, T bits_) where T : struct, IConvertible
        {
            ulong ival, ichk;
            if (!ChangeToUInt64<T>(value_, out ival)
                || !ChangeToUInt64<T>(bits_, out ichk))
            {
                return value_;
            }

            ival &= ~ichk;

            return FromUInt64Bits<T>(ival);
        }

        /// <summary>
        /// Masks the given value to the specified size in bytes.
        /// </summary>
        /// <typeparam name="T">Any signed or unsigned integer type.</typeparam>
        /// <param name="value_">Value to mask.</param>
        /// <param name="sizeInBytes_">Size in bytes to mask to. Must be smaller than source value.</param>
        /// <param name="treatSignedAsUnsigned_">If true, treats signed values
        /// as unsigned; defaults to false.</param>
        /// <returns>
        /// The masked value. If some error happens, returns the source value, unmodified.
        /// </returns>
        public static T MaskForByteSize<T>(this T value_, int sizeInBytes_, bool treatSignedAsUnsigned_ = false) where T : struct, IConvertible
        {
            Type valType = value_.GetType();
            if (!valType.IsIntType())
                throw new ArgumentException("Must be an integer type!", "value_");

            ulong ival;
            if (!ChangeToUInt64<T>(value_, out ival))
            {
                return value_; // unmodified
            }

            int valSize = value_.SizeOf();
            if (sizeInBytes_ >= valSize)
                return value_; // unmodified - nothing to do here; masking not needed

            long lval = 0;
            bool isNegative = false;
            // since using ulong, all values would end up being truncated
            if (!treatSignedAsUnsigned_ && valType.IsSignedType() == true)
            {
                // requires special attention: NEGATIVE not respected
                lval = ChangeToType<long, T>(value_);
                if (lval < 0)
                {
                    isNegative = true;
                    lval = Math.Abs(lval);
                    ival = (ulong)lval;
                }
            }

            // do masking
            ulong ones = 0;
            // Builds a mask of sizeInBytes_ bytes of ones; 2 gives 0xFFFF. Zero or negative sizes
            // leave the mask at 0.
            for (; sizeInBytes_ > 0; sizeInBytes_--)
            {
                ones = (ones << 8) | 0xFF;
            }
            // mask only for size in bytes - don't touch the rest
            ival &= ones;

            // convert back to source type
            T mval = ChangeToType<T, ulong>(ival);

            // special: restore NEGATIVE
            if (isNegative)
            {
                // Negation is done in the width of T, so the magnitude is first cut back to that
                // width.
                switch (Type.GetTypeCode(valType))
                {
                    case TypeCode.Int64:
                    case TypeCode.UInt64:
                        lval = (long)ival;
                        lval *= -1;
                        mval = ChangeToType<T, long>(lval);
                        break;

                    case TypeCode.Int32:
                    case TypeCode.UInt32:
                        int ival32 = (int)(ival & 0x00_00_00_00__ff_ff_ff_ff);
                        ival32 *= -1;
                        mval = ChangeToType<T, int>(ival32);
                        break;

                    case TypeCode.Int16:
                    case TypeCode.UInt16:
                        short ival16 = (short)(ival & 0x00_00__00_00__00_00__ff_ff);
                        ival16 *= -1;
                        mval = ChangeToType<T, short>(ival16);
                        break;

                    case TypeCode.SByte:
                    case TypeCode.Byte:
                        sbyte ival8 = (sbyte)(ival & 0x00__00_00_00__00_00_00__ff);
                        ival8 *= -1;
                        mval = ChangeToType<T, sbyte>(ival8);
                        break;
                }
            }

            return mval;
        }

        /// <summary>
        /// Uses Convert.ChangeType, which throws OverflowException when the value does not fit
        /// TRet.
        /// </summary>
        static TRet ChangeToType<TRet, TIn>(TIn val_) where TRet : struct, IConvertible where TIn : struct, IConvertible
        {
            var retv = Convert.ChangeType(val_, typeof(TRet));
            if (retv != null)
                return (TRet)retv;
            return default(TRet);
        }

        /// <summary>
        /// Converts a bit pattern back to T, keeping signed types to their own width.
        /// </summary>
        static T FromUInt64Bits<T>(ulong bits_) where T : struct, IConvertible
        {
            switch (Type.GetTypeCode(typeof(T)))
            {
                case TypeCode.SByte: return ChangeToType<T, sbyte>(unchecked((sbyte)bits_));
                case TypeCode.Int16: return ChangeToType<T, short>(unchecked((short)bits_));
                case TypeCode.Int32: return ChangeToType<T, int>(unchecked((int)bits_));
                case TypeCode.Int64: return ChangeToType<T, long>(unchecked((long)bits_));
                default: return ChangeToType<T, ulong>(bits_);
            }
        }

        /// <summary>
        /// Tries the signed conversion first so negative values keep their bit pattern; ulong
        /// values above long.MaxValue fall through to ToUInt64. Returns false only when both
        /// conversions throw.
        /// </summary>
        static bool ChangeToUInt64<T>(T val_, out ulong ui64Val_) where T : struct, IConvertible
        {
            bool success = false;
            ui64Val_ = 0;
            try
            {
                ui64Val_ = (ulong)val_.ToInt64(CultureInfo.CurrentCulture);
                success = true;
            }
            catch
            {
                try
                {
                    ui64Val_ = val_.ToUInt64(CultureInfo.CurrentCulture);
                    success = true;
                }
                catch { }
            }
            return success;
        }
    }
}
