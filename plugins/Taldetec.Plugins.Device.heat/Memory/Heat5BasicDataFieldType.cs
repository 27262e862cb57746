namespace Taldetec.Plugins.Device.heat.Memory
{
    using Taldetec.Api.Mbus;

    /// <summary>
    /// The words Heat5BasicMemoryAllocationFix gives its data field types, as M-Bus data field
    /// types. The word follows the variable's kind: ui8 1 byte, ud8 2 BCD digits, si8 signed
    /// byte, ui16, ud16 (4 BCD digits), si16, ui32, ud32 (8 BCD digits), si32; R_x blocks are
    /// byte sequences, the 3 byte ones 24 bit and the 6 byte ones 48 bit integers.
    /// </summary>
    public static class Heat5BasicDataFieldType
    {
        #region fields

        public const EDataFieldType INTEGER = EDataFieldType.Integer8u;
        public const EDataFieldType BCD = EDataFieldType.Bcd2;
        public const EDataFieldType SIGNED_BYTE = EDataFieldType.Integer8;
        public const EDataFieldType INTEGER_BCD = EDataFieldType.Integer16u;
        public const EDataFieldType REAL = EDataFieldType.Bcd4;
        public const EDataFieldType SIGNED_INTEGER = EDataFieldType.Integer16;
        public const EDataFieldType LONG_INTEGER_BCD = EDataFieldType.Integer32u;
        public const EDataFieldType REAL_BCD = EDataFieldType.Bcd8;
        public const EDataFieldType ARRAY_OF_SIGNED_INTEGER = EDataFieldType.Integer32;
        public const EDataFieldType ZUSAMMENGESETZT = EDataFieldType.Integer24u;
        public const EDataFieldType ARRAY_OF_SIGNED_BYTES = EDataFieldType.Integer48u;
        public const EDataFieldType ARRAY_OF_BYTES_W_R_FIXED_WORD = EDataFieldType.Integer48u;
        public const EDataFieldType ARRAY_OF_BYTES = EDataFieldType.BytesSequence;

        #endregion
    }
}
