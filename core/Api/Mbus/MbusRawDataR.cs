namespace Taldetec.Api.Mbus
{
    using System;

    using Taldetec.Api.Data;
    using Taldetec.Api.Mbus.Exception;

    /// <summary>
    /// ----------------
    /// M-Bus Raw Data.
    /// ----------------
    /// For reading from M-Bus: reads the data field of one record in the given data field type
    /// (least significant byte first) and gives it as a value. Integers up to 32 bits and BCD up
    /// to 8 digits give an int, 48/64-bit integers and 12-digit BCD a long, Real32 a float,
    /// variable length data and byte sequences a byte[]. A BCD digit above 9 makes the data
    /// invalid (a leading F is the minus sign).
    /// </summary>
    public class MbusRawDataR : IMbusReader
    {
        #region fields

        private readonly EDataFieldType _dataType;

        #endregion

        #region properties

        public EDataFieldType DataType
        {
            get { return _dataType; }
        }

        public MbusValue.EValueType ValueType { get; private set; }

        public object Value { get; private set; }

        public bool Valid { get; private set; }

        /// <summary>
        /// Number of data bytes (without the length byte of variable length data).
        /// </summary>
        public int DataSize { get; private set; }

        /// <summary>
        /// Number of bytes read from the stream, length byte included.
        /// </summary>
        public int ReadDataSize { get; private set; }

        /// <summary>
        /// Number of data bytes to read for variable length data and byte sequences; set before
        /// Parse to give the size from outside, 0 lets Parse find it (length byte, rest of
        /// stream). After Parse it is the number of data bytes read.
        /// </summary>
        public int InputDataSize { get; set; }

        public byte[] RawData { get; private set; }

        #endregion

        #region methods

        public MbusRawDataR(EDataFieldType dataType_)
        {
            _dataType = dataType_;
            ValueType = MbusValue.EValueType.NoData;
        }

        public void Parse(MbusStreamReader mbusStreamReader_)
        {
            if (mbusStreamReader_ == null)
            {
                throw new ArgumentNullException("mbusStreamReader_");
            }

            Value = null;
            Valid = true;
            ReadDataSize = 0;

            int size = _dataType.GetDataSize();
            if (_dataType == EDataFieldType.VariableLength)
            {
                if (InputDataSize <= 0)
                {
                    byte lvar = ReadBytes(mbusStreamReader_, 1)[0];
                    size = GetVariableLength(lvar);
                }
                else
                {
                    size = InputDataSize;
                }
            }
            else if (_dataType == EDataFieldType.BytesSequence)
            {
                size = (InputDataSize > 0) ? InputDataSize : (int)mbusStreamReader_.RestLength;
            }

            RawData = ReadBytes(mbusStreamReader_, size);
            DataSize = size;
            InputDataSize = size;

            switch (_dataType)
            {
                case EDataFieldType.Integer8:
                case EDataFieldType.Integer16:
                case EDataFieldType.Integer24:
                case EDataFieldType.Integer32:
                    Value = (int)SignExtend(ToUInt64(RawData), size);
                    ValueType = MbusValue.EValueType.Integer;
                    break;

                case EDataFieldType.Integer8u:
                case EDataFieldType.Integer16u:
                case EDataFieldType.Integer24u:
                case EDataFieldType.Integer32u:
                case EDataFieldType.ReadoutDate:
                    Value = unchecked((int)ToUInt64(RawData));
                    ValueType = MbusValue.EValueType.Integer;
                    break;

                case EDataFieldType.Integer48:
                case EDataFieldType.Integer64:
                    Value = SignExtend(ToUInt64(RawData), size);
                    ValueType = MbusValue.EValueType.BigInteger;
                    break;

                case EDataFieldType.Integer48u:
                case EDataFieldType.Integer64u:
                    Value = unchecked((long)ToUInt64(RawData));
                    ValueType = MbusValue.EValueType.BigInteger;
                    break;

                case EDataFieldType.Bcd2:
                case EDataFieldType.Bcd4:
                case EDataFieldType.Bcd6:
                case EDataFieldType.Bcd8:
                    Value = (int)BcdToInt64(RawData);
                    ValueType = MbusValue.EValueType.Integer;
                    break;

                case EDataFieldType.Bcd12:
                    Value = BcdToInt64(RawData);
                    ValueType = MbusValue.EValueType.BigInteger;
                    break;

                case EDataFieldType.Real32:
                    Value = BitConverter.ToSingle(RawData, 0);
                    ValueType = MbusValue.EValueType.Float;
                    break;

                case EDataFieldType.VariableLength:
                case EDataFieldType.BytesSequence:
                    Value = RawData;
                    ValueType = MbusValue.EValueType.BytesSequence;
                    break;

                default:
                    ValueType = MbusValue.EValueType.NoData;
                    break;
            }
        }

        /// <summary>
        /// Reads exactly count_ bytes; the stream ending before is an error.
        /// </summary>
        private byte[] ReadBytes(MbusStreamReader mbusStreamReader_, int count_)
        {
            byte[] buffer = new byte[count_];
            if (count_ > 0)
            {
                int read = mbusStreamReader_.Read(buffer);
                if (read < count_)
                {
                    throw new MbusStreamEofFound();
                }
            }

            ReadDataSize += count_;
            return buffer;
        }

        /// <summary>
        /// Data length coded by the LVAR byte of variable length data (EN 13757-3, 6.3.3).
        /// </summary>
        private static int GetVariableLength(byte lvar_)
        {
            if (lvar_ <= 0xBF)
            {
                return lvar_;
            }

            if (lvar_ <= 0xEF)
            {
                return lvar_ & 0x0F;
            }

            if (lvar_ <= 0xF4)
            {
                return 4 * (lvar_ - 0xEC);
            }

            return (lvar_ == 0xF5) ? 6 : 8;
        }

        private static ulong ToUInt64(byte[] data_)
        {
            ulong result = 0;
            for (int i = data_.Length - 1; i >= 0; i--)
            {
                result = (result << 8) | data_[i];
            }
            return result;
        }

        private static long SignExtend(ulong value_, int size_)
        {
            if (size_ <= 0 || size_ >= 8)
            {
                return unchecked((long)value_);
            }

            int shift = 64 - size_ * 8;
            return unchecked((long)(value_ << shift)) >> shift;
        }

        private long BcdToInt64(byte[] data_)
        {
            long result = 0;
            bool negative = false;
            for (int i = data_.Length - 1; i >= 0; i--)
            {
                int high = data_[i] >> 4;
                int low = data_[i] & 0x0F;
                if (i == data_.Length - 1 && high == 0x0F)
                {
                    negative = true;
                    high = 0;
                }

                if (high > 9 || low > 9)
                {
                    Valid = false;
                }

                result = result * 100 + high * 10 + low;
            }

            return negative ? -result : result;
        }

        public override string ToString()
        {
            return string.Format("type={0}, size={1}, value={2}, valid={3}, raw=[{4}]",
                                 _dataType, DataSize, Value, Valid,
                                 (RawData != null) ? Convertor.BytesToHexString(RawData, RawData.Length, true) : string.Empty);
        }

        #endregion
    }
}
