/*
 * Turns one stored value into M-Bus data field bytes and writes them to an MbusStreamWriter. The
 * Value setter stores the input according to the value type fixed at construction, as an int, a
 * long or a byte array. Write then calls DataToRaw, which encodes that stored input according to
 * the separate data field type and leaves the result in the raw buffer that Write emits and
 * RawData exposes. The two types are chosen independently, so the caller must pair them, e.g. an
 * Integer value type with Integer16 or Bcd8, BigInteger with Integer48, Integer64 or Bcd12, and
 * BytesSequence with VariableLength or BytesSequence.
 */
namespace Taldetec.Api.Mbus
{
    using System;

    using Taldetec.Api.Data;
    using Taldetec.Api.Logging;

    /// <summary>
    /// ----------------
    /// M-Bus Raw Data.
    /// ----------------
    /// For writing to M-Bus.
    /// 
    /// http://www.m-bus.com/files/download/m-bus/MBDOCPHYS/MBDOCPHYS_v43.pdf </summary>
    public class MbusRawDataW : IMbusWriter
    {
        /// <summary>
        /// Shared by all instances; it logs unsupported field or value types just before the
        /// NotImplementedException is thrown.
        /// </summary>
        private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(MbusRawDataW));
        
        /// <summary>
        /// Selects the encoding and byte count that DataToRaw produces; fixed for the life of the
        /// instance.
        /// </summary>
        private readonly EDataFieldType _dataType;

        /// <summary>
        /// Selects which field the Value setter fills; fixed for the life of the instance.
        /// </summary>
        private readonly MbusValue.EValueType _valueType;

        /// <summary>
        /// Source for the 8- to 32-bit integer encodings and for Bcd2 to Bcd8; set only through
        /// Value when the value type is Integer.
        /// </summary>
        private int _intData;

        /// <summary>
        /// Source for Integer48, Integer64 and Bcd12; set only through Value when the value type is
        /// BigInteger.
        /// </summary>
        private long _bigIntData;
        
        /// <summary>
        /// Encoded bytes, where null means nothing is written. For BytesSequence it is the caller's
        /// array itself, which DataToRaw leaves as it is.
        /// </summary>
        private byte[] _rawData;

        /// <summary>
        /// Payload for VariableLength, which DataToRaw copies behind a length byte. Because only
        /// the BytesSequence value type sets it, VariableLength requires a byte array to have been
        /// passed to Value first.
        /// </summary>
        private byte[] _payloadData;

        public MbusRawDataW(EDataFieldType dataType_, MbusValue.EValueType valueType_)
        {
            this._dataType = dataType_;
            this._valueType = valueType_;
        }

        /// <summary>
        /// Returns the number of bytes written, measured as the change in the writer's position.
        /// When the raw buffer is null, as for NoData and Real32, nothing is written and the result
        /// is 0.
        /// </summary>
        public long Write(MbusStreamWriter streamWriter_)
        {
            if (streamWriter_ == null)
            {
                throw new ArgumentNullException("streamWriter_");
            }

            // This must run before writing, because it rebuilds the raw bytes from the stored
            // value, e.g. for VariableLength it prepends a length byte to the payload.
            this.DataToRaw();

            long startPos = streamWriter_.Position;
            if (this._rawData != null)
            {
                streamWriter_.Write(this._rawData);
            }
            return streamWriter_.Position - startPos;
        }

        /// <summary>
        /// Rebuilds _rawData from the stored value on every call, so a value changed through Value
        /// after an earlier Write is picked up by the next Write. Each integer and BCD case fills a
        /// DataUnion, copies the whole union to bytes and keeps only the leading bytes for the
        /// field width.
        /// </summary>
        public void DataToRaw()
        {
            switch (this._dataType)
            {
                case EDataFieldType.NoData:
                    this._rawData = null;
                    break;

                case EDataFieldType.VariableLength:
                    byte[] data = this._payloadData;
                    // The result is one byte longer than the payload, a length byte followed by a
                    // copy of the payload. For example, payload {0xAA,0xBB,0xCC} gives
                    // {0x03,0xAA,0xBB,0xCC}, because a length below 64 passes the mask unchanged.
                    this._rawData = new byte[data.Length + 1];

                    //correct LVAR: set bit 6 to 0
                    this._rawData[0] = (byte)(data.Length & 0xBF); //1011 1111
                    for (int i = 0; i < data.Length; i++)
                    {
                        this._rawData[i + 1] = data[i];
                    }

                    break;

                // No encoding takes place: _rawData keeps the array passed to Value, so it is
                // written exactly as given.
                case EDataFieldType.BytesSequence:
                    break;
                case EDataFieldType.Integer8:
                case EDataFieldType.Integer8u:

                    // The type picks the signed or unsigned union member, and the cast truncates
                    // the int, e.g. 300 becomes 44 (300 - 256).
                    DataUnion unionInt08 = (this._dataType == EDataFieldType.Integer8)
                                               ? new DataUnion { int08Value = (sbyte)this._intData }
                                               : new DataUnion { uint08Value = (byte)this._intData };

                    byte[] bytes = Convertor.CopyStructToBytes(unionInt08);
                    this._rawData = new byte[1];
                    this._rawData[0] = bytes[0];

                    break;
                
                case EDataFieldType.Integer16:
                case EDataFieldType.Integer16u:

                    DataUnion unionInt16 = (this._dataType == EDataFieldType.Integer16)
                                               ? new DataUnion { int16Value = (short)this._intData }
                                               : new DataUnion { uint16Value = (ushort)this._intData };
                    bytes = Convertor.CopyStructToBytes(unionInt16);
                    this._rawData = new byte[2];

                    for (int i = 0; i < this._rawData.Length; i++)
                    {
                        this._rawData[i] = bytes[i];
                    }

                    break;

                case EDataFieldType.Integer24:
                case EDataFieldType.Integer24u:

                    // Both 24-bit variants fill the 32-bit member and keep three bytes, so the
                    // highest byte of _intData is dropped.
                    DataUnion unionInt24 = (this._dataType == EDataFieldType.Integer24)
                                               ? new DataUnion { int32Value = this._intData }
                                               : new DataUnion { uint32Value = (uint)this._intData };
                    bytes = Convertor.CopyStructToBytes(unionInt24);
                    this._rawData = new byte[3];

                    for (int i = 0; i < this._rawData.Length; i++)
                    {
                        this._rawData[i] = bytes[i];
                    }

                    break;

                case EDataFieldType.Integer32:
                case EDataFieldType.Integer32u:

                    DataUnion unionInt32 = (this._dataType == EDataFieldType.Integer32)
                                               ? new DataUnion { int32Value = this._intData }
                                               : new DataUnion { uint32Value = (uint)this._intData };
                    bytes = Convertor.CopyStructToBytes(unionInt32);
                    this._rawData = new byte[4];

                    for (int i = 0; i < this._rawData.Length; i++)
                    {
                        this._rawData[i] = bytes[i];
                    }

                    break;

                case EDataFieldType.Integer48:
                case EDataFieldType.Integer48u:

                    this._rawData = null;

                    // The mask keeps the low 48 bits before the six-byte copy. For example, -1
                    // becomes 0xFFFFFFFFFFFF, so the signed and unsigned variants then yield the
                    // same bytes.
                    DataUnion unionInt48 = (this._dataType == EDataFieldType.Integer48)
                                               ? new DataUnion { int64Value = this._bigIntData & 0xFFFFFFFFFFFF }
                                               : new DataUnion { uint64Value = (ulong)(this._bigIntData & 0xFFFFFFFFFFFF) };
                    bytes = Convertor.CopyStructToBytes(unionInt48);
                    this._rawData = new byte[6];

                    for (int i = 0; i < this._rawData.Length; i++)
                    {
                        this._rawData[i] = bytes[i];
                    }
                    break;

                case EDataFieldType.Integer64:
                case EDataFieldType.Integer64u:

                    this._rawData = null;

                    // The full 64-bit value is copied, and the unsigned cast reinterprets
                    // negatives, e.g. -1 becomes 0xFFFFFFFFFFFFFFFF.
                    DataUnion unionInt64 = (this._dataType == EDataFieldType.Integer64)
                                               ? new DataUnion { int64Value = this._bigIntData }
                                               : new DataUnion { uint64Value = (ulong)this._bigIntData };
                    bytes = Convertor.CopyStructToBytes(unionInt64);
                    this._rawData = new byte[8];

                    for (int i = 0; i < this._rawData.Length; i++)
                    {
                        this._rawData[i] = bytes[i];
                    }
                    break;

                case EDataFieldType.Bcd2:

                    this._rawData = null;

                    // Only the low byte of _intData reaches the BCD conversion, and the result
                    // fills one byte.
                    DataUnion unionBCD2 = new DataUnion { uint08Value = Convertor.SByteToBcd2((sbyte)(this._intData & 0xFF), false) };

                    bytes = Convertor.CopyStructToBytes(unionBCD2);
                    this._rawData = new byte[1];

                    for (int i = 0; i < this._rawData.Length; i++)
                    {
                        this._rawData[i] = bytes[i];
                    }
                    break;

                case EDataFieldType.Bcd4:

                    // Only the low 16 bits of _intData are converted, into two bytes.
                    DataUnion unionBCD4 = new DataUnion { uint16Value = Convertor.Int16ToBcd4((short)(this._intData & 0xFFFF), false) };
                    bytes = Convertor.CopyStructToBytes(unionBCD4);
                    this._rawData = new byte[2];

                    for (int i = 0; i < this._rawData.Length; i++)
                    {
                        this._rawData[i] = bytes[i];
                    }
                    break;

                case EDataFieldType.Bcd6:

                    // Bcd6 uses the same eight-digit conversion as Bcd8 but keeps three of its
                    // four bytes.
                    DataUnion unionBCD6 = new DataUnion { uint32Value = Convertor.Int32ToBcd8(this._intData, false) };
                    bytes = Convertor.CopyStructToBytes(unionBCD6);
                    this._rawData = new byte[3];

                    for (int i = 0; i < this._rawData.Length; i++)
                    {
                        this._rawData[i] = bytes[i];
                    }
                    break;

                case EDataFieldType.Bcd8:

                    DataUnion unionBCD8 = new DataUnion { uint32Value = Convertor.Int32ToBcd8(this._intData, false) };
                    bytes = Convertor.CopyStructToBytes(unionBCD8);
                    this._rawData = new byte[4];

                    for (int i = 0; i < this._rawData.Length; i++)
                    {
                        this._rawData[i] = bytes[i];
                    }
                    break;

                case EDataFieldType.Bcd12:

                    // The long is converted and six of the resulting bytes are kept.
                    DataUnion unionBCD12 = new DataUnion { uint64Value = Convertor.Int64ToBcd12(this._bigIntData, false) };
                    bytes = Convertor.CopyStructToBytes(unionBCD12);
                    this._rawData = new byte[6];

                    for (int i = 0; i < this._rawData.Length; i++)
                    {
                        this._rawData[i] = bytes[i];
                    }
                    break;

                // Real32 produces no bytes, so with the Float value type, whose input the setter
                // discards, nothing is written.
                case EDataFieldType.Real32:
                    this._rawData = null;

                    break;

                default:
                    _log.ErrorFormat("NotImplemented: Unknown DataType {0}", this._dataType);
                    throw new NotImplementedException(this._dataType.ToString());
            }
            return;
        }

        public MbusValue.EValueType ValueType
        {
            get
            {
                return this._valueType;
            }
        }

        /// <summary>
        /// Write-only; it stores the input according to ValueType and leaves encoding to DataToRaw
        /// during Write. Integer and BigInteger input goes through Convert.ChangeType, so any
        /// IConvertible input, e.g. the string "12" or a long 12, is accepted, while out-of-range
        /// input such as 3000000000 for Integer throws OverflowException. NoData and Float input is
        /// discarded.
        /// </summary>
        public object Value
        {
            set
            {
                switch (this.ValueType)
                {
                    case MbusValue.EValueType.NoData:
                        break;

                    case MbusValue.EValueType.Integer:
                        object valueChanged = Convert.ChangeType(value, value.GetType());
                        this._intData = (int)Convert.ChangeType(valueChanged, typeof(int));
                        break;
                    case MbusValue.EValueType.BigInteger:
                        object valueChanged2 = Convert.ChangeType(value, value.GetType());
                        this._bigIntData = (long)Convert.ChangeType(valueChanged2, typeof(long));
                        break;
                    case MbusValue.EValueType.Float:
                        break;
                    case MbusValue.EValueType.BytesSequence:
                        // The caller's array is stored by reference as both the raw bytes and the
                        // VariableLength payload, so later changes to that array show up in what
                        // is written.
                        this._rawData = (byte[])value;
                        this._payloadData = this._rawData;
                        break;

                    default:
                        _log.ErrorFormat("NotImplemented: Unknown ValueType {0}", this.ValueType);
                        throw new NotImplementedException("Value type" + this.ValueType);
                }
            }
        }

        /// <summary>
        /// Holds the bytes from the most recent DataToRaw, or the array set through Value for
        /// BytesSequence; null before either for the other types.
        /// </summary>
        public byte[] RawData
        {
            get
            {
                return this._rawData;
            }
        }
    }
}
