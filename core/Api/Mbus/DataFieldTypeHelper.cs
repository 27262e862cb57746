/*
 * Classifies data field types by byte size, sign and BCD encoding, and derives their maximum
 * value. GetDataSize is the base the others rely on. GetMaxValue returns null for a zero size,
 * counts two BCD digits per byte, and otherwise computes the largest signed or unsigned integer in
 * size * 8 bits. The classifiers are extension methods on EDataFieldType, while GetMaxValue is a
 * plain static method.
 */
namespace Taldetec.Api.Mbus
{
    /// <summary>
    /// Sizes, signs and ranges of the data field types.
    /// </summary>
    public static class DataFieldTypeHelper
    {
        #region methods

        /// <summary>
        /// Number of data bytes the type occupies; 0 for types without data or with a length of
        /// their own (variable length, byte sequence).
        /// </summary>
        public static byte GetDataSize(this EDataFieldType dataFieldType_)
        {
            switch (dataFieldType_)
            {
                case EDataFieldType.Integer8:
                case EDataFieldType.Integer8u:
                case EDataFieldType.Bcd2:
                    return 1;
                case EDataFieldType.Integer16:
                case EDataFieldType.Integer16u:
                case EDataFieldType.Bcd4:
                // ReadoutDate counts as a 2-byte unsigned type here and in IsUnsignedFieldType, so
                // GetMaxValue gives it 65535.
                case EDataFieldType.ReadoutDate:
                    return 2;
                case EDataFieldType.Integer24:
                case EDataFieldType.Integer24u:
                case EDataFieldType.Bcd6:
                    return 3;
                case EDataFieldType.Integer32:
                case EDataFieldType.Integer32u:
                // Real32 has 4 bytes and counts as signed, but GetMaxValue gives it no range.
                case EDataFieldType.Real32:
                case EDataFieldType.Bcd8:
                    return 4;
                case EDataFieldType.Integer48:
                case EDataFieldType.Integer48u:
                case EDataFieldType.Bcd12:
                    return 6;
                case EDataFieldType.Integer64:
                case EDataFieldType.Integer64u:
                    return 8;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Signed integers of every width plus Real32. BCD and ReadoutDate are unsigned.
        /// </summary>
        public static bool IsSignedFieldType(this EDataFieldType dataFieldType_)
        {
            switch (dataFieldType_)
            {
                case EDataFieldType.Integer8:
                case EDataFieldType.Integer16:
                case EDataFieldType.Integer24:
                case EDataFieldType.Integer32:
                case EDataFieldType.Integer48:
                case EDataFieldType.Integer64:
                case EDataFieldType.Real32:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Unsigned integers and BCD values.
        /// </summary>
        public static bool IsUnsignedFieldType(this EDataFieldType dataFieldType_)
        {
            // A type named neither here nor in IsSignedFieldType, such as one with variable
            // length, is neither signed nor unsigned.
            return IsBCDFieldType(dataFieldType_)
                || dataFieldType_ == EDataFieldType.Integer8u
                || dataFieldType_ == EDataFieldType.Integer16u
                || dataFieldType_ == EDataFieldType.Integer24u
                || dataFieldType_ == EDataFieldType.Integer32u
                || dataFieldType_ == EDataFieldType.Integer48u
                || dataFieldType_ == EDataFieldType.Integer64u
                || dataFieldType_ == EDataFieldType.ReadoutDate;
        }

        public static bool IsBCDFieldType(this EDataFieldType dataFieldType_)
        {
            return dataFieldType_ == EDataFieldType.Bcd2
                || dataFieldType_ == EDataFieldType.Bcd4
                || dataFieldType_ == EDataFieldType.Bcd6
                || dataFieldType_ == EDataFieldType.Bcd8
                || dataFieldType_ == EDataFieldType.Bcd12;
        }

        /// <summary>
        /// Largest value the type can hold (boxed ulong, or long for signed types); null for
        /// types without a numeric range.
        /// </summary>
        public static object GetMaxValue(EDataFieldType dataFieldType_)
        {
            int size = GetDataSize(dataFieldType_);
            // Size 0 covers types without data or with a length of their own. Real32 is excluded
            // because the integer computation below does not apply to it.
            if (size <= 0 || dataFieldType_ == EDataFieldType.Real32)
            {
                return null;
            }

            if (IsBCDFieldType(dataFieldType_))
            {
                // Each byte holds two decimal digits, each at most 9. For Bcd4, size 2 runs the
                // loop 4 times, giving 9999. Bcd12 gives 999999999999.
                ulong bcdMax = 0;
                for (int i = 0; i < size * 2; i++)
                {
                    bcdMax = bcdMax * 10 + 9;
                }
                return bcdMax;
            }

            if (IsSignedFieldType(dataFieldType_))
            {
                // The largest signed value is 2^(bits-1)-1. For Integer24: 1UL << 23 = 8388608,
                // minus 1 gives 8388607, returned as a long.
                return (long)((1UL << (size * 8 - 1)) - 1);
            }

            // Unsigned types give 2^bits-1, e.g. 65535 for Integer16u. C# masks a 64-bit shift
            // count to 0, so 1UL << 64 would be 1 and the result 0; that is why 8 bytes return
            // ulong.MaxValue directly.
            return (size >= 8) ? ulong.MaxValue : (1UL << (size * 8)) - 1;
        }

        #endregion
    }
}
