namespace Taldetec.Api.Mbus
{
    /// <summary>
    /// Data field types of an M-Bus data record (EN 13757-3). The low nibble of each standard
    /// member is the data field code of the DIF (0..F); the unsigned integers share the code of
    /// their signed twin and set 0x10. BytesSequence and ReadoutDate have no DIF code of their
    /// own: a byte sequence of a given length, and a 16-bit date (type G) read from memory.
    /// </summary>
    public enum EDataFieldType
    {
        NoData = 0x00,
        Integer8 = 0x01,
        Integer16 = 0x02,
        Integer24 = 0x03,
        Integer32 = 0x04,
        Real32 = 0x05,
        Integer48 = 0x06,
        Integer64 = 0x07,
        SelectionForReadout = 0x08,
        Bcd2 = 0x09,
        Bcd4 = 0x0A,
        Bcd6 = 0x0B,
        Bcd8 = 0x0C,
        VariableLength = 0x0D,
        Bcd12 = 0x0E,
        SpecialFunction = 0x0F,

        Integer8u = 0x11,
        Integer16u = 0x12,
        Integer24u = 0x13,
        Integer32u = 0x14,
        Integer48u = 0x16,
        Integer64u = 0x17,

        ReadoutDate = 0x22,
        BytesSequence = 0x2D,

        /// <summary>
        /// No type given: integer values choose their type from their size.
        /// </summary>
        Select_No_Data = NoData,
        Int8 = Integer8,

        // names the caloric plugin (030) memory maps use
        DATA_TYPE_INT8 = Integer8,
        DATA_TYPE_UINT8 = Integer8u,
        DATA_TYPE_INT16 = Integer16,
        DATA_TYPE_UINT16 = Integer16u,
        DATA_TYPE_UINT24 = Integer24u,
        DATA_TYPE_INT32 = Integer32,
        DATA_TYPE_UINT32 = Integer32u,
        DATA_TYPE_BCD = Bcd4,
        DATA_TYPE_BCD6 = Bcd6,
        DATA_TYPE_BCD8 = Bcd8,
        DATA_TYPE_STRING = VariableLength,
        DATA_TYPE_DATA = VariableLength,

        // names the water plugin (033) memory maps use: U unsigned, S signed, S_BCD BCD digits,
        // BYTE_ARRAY raw bytes of the length the memory map gives
        INT8U = Integer8u,
        INT8S = Integer8,
        INT16U = Integer16u,
        INT16S = Integer16,
        INT24U = Integer24u,
        INT32U = Integer32u,
        INT64U = Integer64u,
        INT8S_BCD = Bcd2,
        INT16S_BCD = Bcd4,
        INT32S_BCD = Bcd8,
        BYTE_ARRAY = BytesSequence,

        // names the module plugin (032) memory maps use; the size is the length the maps give
        // those variables (Dx* heat module, the rest water modules AMS and MO)
        DxSHORT = Integer8u,
        DxByte = Integer8u,
        CBin = Integer8,
        DxUnsignedInt = Integer16u,
        DxWORD = Integer16u,
        DxSignedInt = Integer16,
        DxBYTE2 = Integer24u,
        DxBYTE3 = Integer32u,
        DxUnsignedLong = Integer32u,
        DxBCD = Bcd8,
        DxDWORD = Integer48u,
        DxSignedLong = Integer64,
        DxVOID = BytesSequence,
        NoData8Bit = Integer8u,
        UnsignedInt8Bit = Integer8u,
        SignedInt8Bit = Integer8,
        NoData16Bit = Integer16u,
        UnsignedInt16Bit = Integer16u,
        SignedInt16Bit = Integer16,
        NoData24Bit = Integer24u,
        NoData32Bit = Integer32u,
        UnsignedInt32Bit = Integer32u,
        NoData48Bit = Integer48u,
        NoData32_11Bit = Integer64,
        XBlock128Bit = BytesSequence,
        DF_STATUS = Integer8u,
        DF_UBYTE = Integer8,
        DF_SCLAR = Integer16u,
        DF_WORD = Integer16,
        DF_FLOAT = Integer24u,
        DF_VIERER = Integer32u,
        DF_MBUS_12BCD = Integer32u,
        DF_DREIER = Integer48u,
        DF_BYTE = BytesSequence,
        _1Byte_UC = Integer8u,
        _1Byte_S = Integer8,
        _2Byte_US = Integer16u,
        _2Byte_S = Integer16,
        _3Byte_UINT24 = Integer24u,
        _4Byte_UL = Integer32u,
        _8Byte_E = Integer32u,
        _6Byte_BCD = Integer48u,
        _Array = BytesSequence,

        // names the statistic values of the device plugin base (029) use: the integer families
        // up to 32 and 64 bit and the BCD family by their width, _4 being the widest
        IA32_0 = NoData,
        IA32_1 = Integer8,
        IA32_2 = Integer16,
        IA32_3 = Integer24,
        IA32_23 = Integer24u,
        IA32_4 = Integer32,
        IA64_0 = Integer64u,
        IA64_1 = Integer48,
        IA64_2 = Integer32u,
        IA64_3 = Integer48u,
        IA64_4 = Integer64,
        BCD8_1 = Bcd2,
        BCD8_2 = Bcd4,
        BCD8_3 = Bcd6,
        BCD8_4 = Bcd8,
    }
}
