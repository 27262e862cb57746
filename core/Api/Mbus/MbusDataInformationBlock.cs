namespace Taldetec.Api.Mbus
{
    using System;

    using Taldetec.Api.Mbus.Exception;

    /// <summary>
    /// Data information block: the DIF and its extensions (DIFE), EN 13757-3, 6.3. DIF bit 7
    /// extends, bit 6 is the lowest storage number bit, bits 5-4 the function field, bits 3-0 the
    /// data field code. Each DIFE: bit 7 extends, bit 6 device unit, bits 5-4 tariff, bits 3-0
    /// storage number.
    /// </summary>
    public class MbusDataInformationBlock : MbusDataInformationField, IMbusWriter
    {
        /// <summary>
        /// Function field of the DIF (bits 5-4).
        /// </summary>
        public enum EFunctionField : byte
        {
            InstanteneousValue = 0x00,
            MaximumValue = 0x10,
            MinimumValue = 0x20,
            ValueDuringErrorState = 0x30,
        }

        #region fields

        private const byte Extension = 0x80;

        private const int MaxDife = 10;

        private EDataFieldType _dataFieldType;

        #endregion

        #region properties

        public override EDataFieldType DataFieldType
        {
            get { return _dataFieldType; }
        }

        public EFunctionField FunctionField { get; private set; }

        public long StorageNumber { get; private set; }

        public int Tariff { get; private set; }

        public int SubUnit { get; private set; }

        /// <summary>
        /// Bytes read by Parse (DIF and DIFEs).
        /// </summary>
        public int ReadLength { get; private set; }

        public override byte[] RawData
        {
            get { return null; }
        }

        public override bool Valid
        {
            get { return true; }
        }

        public override EMbusItem ItemId
        {
            get { return EMbusItem.MBUS_DIB; }
        }

        #endregion

        #region methods

        public MbusDataInformationBlock()
        {
        }

        public MbusDataInformationBlock(EDataFieldType dataFieldType_, EFunctionField functionField_, byte storageNumber_ = 0)
        {
            _dataFieldType = dataFieldType_;
            FunctionField = functionField_;
            StorageNumber = storageNumber_;
            Dif = (byte)(((int)dataFieldType_ & 0x0F) | (byte)functionField_ | ((storageNumber_ & 1) << 6));
        }

        public override void Parse(MbusStreamReader mbusStreamReader_)
        {
            bool eof;
            Dif = mbusStreamReader_.GetByte(out eof);
            if (eof)
            {
                throw new MbusStreamEofFound();
            }

            ReadLength = 1;
            _dataFieldType = (EDataFieldType)(Dif & 0x0F);
            FunctionField = (EFunctionField)(Dif & 0x30);
            StorageNumber = (Dif >> 6) & 1;
            Tariff = 0;
            SubUnit = 0;

            // DIFEs follow only for data records, not for the special functions (code F).
            byte last = Dif;
            int count = 0;
            while ((last & Extension) != 0 && (Dif & 0x0F) != 0x0F)
            {
                last = mbusStreamReader_.GetByte(out eof);
                if (eof)
                {
                    throw new MbusStreamEofFound();
                }
                if (count >= MaxDife)
                {
                    throw new MbusWrongItemSequence();
                }

                StorageNumber |= (long)(last & 0x0F) << (1 + 4 * count);
                Tariff |= ((last >> 4) & 0x03) << (2 * count);
                SubUnit |= ((last >> 6) & 0x01) << count;
                count++;
                ReadLength++;
            }
        }

        /// <summary>
        /// Writes the DIF and, for storage numbers above 1, the DIFEs holding the rest of the
        /// storage number.
        /// </summary>
        public long Write(MbusStreamWriter streamWriter_)
        {
            if (streamWriter_ == null)
            {
                throw new ArgumentNullException("streamWriter_");
            }

            long startPosition = streamWriter_.Position;
            long rest = StorageNumber >> 1;
            byte dif = (byte)(Dif & 0x7F);
            if (rest == 0)
            {
                streamWriter_.Write(dif);
            }
            else
            {
                streamWriter_.Write((byte)(dif | Extension));
                while (rest != 0)
                {
                    byte dife = (byte)(rest & 0x0F);
                    rest >>= 4;
                    if (rest != 0)
                    {
                        dife |= Extension;
                    }
                    streamWriter_.Write(dife);
                }
            }

            return streamWriter_.Position - startPosition;
        }

        #endregion
    }
}
