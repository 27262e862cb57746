using System;
using System.Collections.Generic;
using Taldetec.Api.Data;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Mbus.Attributes;
using Taldetec.Api.Mbus.Exception;
using Taldetec.Api.Mbus.ValuesCommon;
using Taldetec.Api.Mbus.ValuesBravovo;

namespace Taldetec.Api.Mbus.ValuesSpecialFunctions
{
    /// <summary>
    /// Value class for: "Select RAM cells" (in LONT manual)
    /// </summary>
    public class MbusValueSelectRAMCells : MbusValue, IMbusReader
    {
        #region FIELDS
        #endregion

        #region PROPERTIES & INDEXERS
        /// <summary>
        /// 0
        ///	MSB: low active, LSB: high active
        /// </summary>
        public byte DeviceByte { get { return _ramSelect.DeviceByte; } }
        /// <summary>
        /// 1-2
        /// will be used with inversion (first byte is LSB)
        /// </summary>
        public UInt16 StartAddress { get { return _ramSelect.StartAddress; } }
        public UInt16 EndAddress
        {
            get
            {
                UInt16 end = StartAddress;
                // The sum wraps in 16-bit arithmetic, so a start of 0xFFF0 with length 0x20 gives
                // 0x0010. The result is one past the last cell.
                end += Length;
                return end;
            }
        }
        /// <summary>
        /// 3: Max 247, don't care
        /// </summary>
        public byte Length { get { return _ramSelect.Length; } }

        private MbusRamSelectStruct _ramSelect;

        /// <summary>
        /// Raw bytes of the RAM select structure
        /// </summary>
        public byte[] RawData
        {
            get
            {
                // The struct's memory layout fixes the byte order and size on the wire, so
                // reordering its fields changes the telegram.
                byte[] result = Data.Convertor.CopyStructToBytes<MbusRamSelectStruct>(_ramSelect);
                return result;
            }
        }
        #endregion

        #region METHODS
        /// <summary>
        /// Create with given size
        /// </summary>
        /// <param name="sizeInBytes_">Telegram size in bytes</param>
        public MbusValueSelectRAMCells(int sizeInBytes_) : base(sizeInBytes_)
        {
            // SelectRAM-count must be 2 bytes > 1
            DuplicatesInListsAllowed = true;
        }

        /// <summary>
        /// Create with given device byte, start address and length
        /// </summary>
        public MbusValueSelectRAMCells(byte deviceByte_, UInt16 startAddress_, byte len_)
            : this(1)
        {
            // The size passed to this(1) is a placeholder; Write replaces it with the real written
            // length.
            _ramSelect.DeviceByte = deviceByte_;
            _ramSelect.StartAddress = startAddress_;
            _ramSelect.Length = len_;
        }

        /// <summary>
        /// Parse DIF/DIFE and data
        /// </summary>
        /// <param name="streamReader_">Source data for parsing</param>
        public void Parse(MbusStreamReader streamReader_)
        {
            // Length detection?
            bool isOk;
            _ramSelect.DeviceByte = streamReader_.GetByte(out isOk);
            MbusRawDataR converter = new MbusRawDataR(EDataFieldType.Integer16);
            converter.Parse(streamReader_);
            if (converter.Value != null && converter.ValueType == EValueType.Integer)
            {
                _ramSelect.StartAddress = (UInt16)(int)converter.Value;
            }
            // Length is read but never range-checked here, unlike the RAM data value.
            _ramSelect.Length = streamReader_.GetByte(out isOk);
        }

        /// <summary>
        /// Write telegram based on parameter and value (data)
        /// </summary>
        /// <param name="streamWriter_">Target stream</param>
        /// <returns>Length in bytes</returns>
        public override long Write(MbusStreamWriter streamWriter_)
        {
            if (streamWriter_ == null)
            {
                throw new ArgumentNullException("streamWriter_");
            }
            // Must be declared here, because of MbusFrameData (different positions before and after value writing)
            long pos = streamWriter_.Position;
            // This converter is never written to the stream; the address bytes come from RawData
            // instead.
            MbusRawDataW converter = new MbusRawDataW(EDataFieldType.Integer16, EValueType.Integer);
            converter.Value = _ramSelect.StartAddress;
            Byte[] dataToWrite = RawData;

            streamWriter_.Write((byte)0x2F); // change RAM select
            streamWriter_.Write(dataToWrite);

            long posEnd = streamWriter_.Position;
            // Size to struct
            SizeInBytes = (byte)(posEnd - pos); // in bytes

            return posEnd - pos;
        }
        #endregion

        #region implementation of IMbusReader
        /// <summary>
        /// For scan purpose
        /// </summary>
        public string PrintHead()
        {
            string str = string.Format("dev={0}", _ramSelect.DeviceByte);
            return str;
        }
        public override String ToExString()
        {
            string str = ToString();
            return str;
        }

        public override string ToString()
        {
            string str = _ramSelect.ToString();
            return str;
        }
        #endregion

        #region implementation of MbusValue
        public override string Name { get { return "SelectRAMCells"; } }
        public override string MeasureUnit { get { return string.Empty; } }
        public override string MeasureUnitLong { get { return "Select RAM Cells"; } }
        public override MbusValue.EValueType ValueType { get { return MbusValue.EValueType.BytesSequence; } }
        public override object DataValue
        {
            get
            {   // Return object, not byte[]!
                // The object itself is returned so callers can reach the address and length
                // fields.
                return this;
            }
            protected set { }
        }
        public override MbusConst.EOBJECT_ID Id { get { return MbusConst.EOBJECT_ID.SelectRAM; } }
        public override IEnumerable<MbusValue> GetList()
        {
            throw new System.NotSupportedException();
        }
        public override bool IsDataContainer { get { return false; } }
        #endregion
    }
}
