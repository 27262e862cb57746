using System;
using System.Collections.Generic;
using System.Text;
using Taldetec.Api.Data;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Logging;
using Taldetec.Api.Mbus.Attributes;
using Taldetec.Api.Mbus.Exception;
using Taldetec.Api.Mbus.ValuesCommon;
using Taldetec.Api.Mbus.ValuesBravovo;

namespace Taldetec.Api.Mbus.ValuesSpecialFunctions
{
    /// <summary>
    /// Value class for: "RAM data" (in LONT manual)
    /// </summary>
    public class MbusValueRAMDataRW : MbusValue, IMbusReader
    {
        #region FIELDS
        private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(MbusValueRAMDataRW));
        #endregion

        #region PROPERTIES & INDEXERS
        /// <summary>
        /// Based on DIF + DIFE... etc. 
        /// </summary>
        public byte[] RawData { get; private set; }
        /// <summary>
        /// 0
        ///	MSB: low active, LSB: high active
        /// </summary>
        public byte DeviceByte
        {
            // The device byte, start address and length all live in one shared select struct, so
            // this value and its select header can never disagree.
            get { return _ramSelect.DeviceByte; }
            set { _ramSelect.DeviceByte = value; }
        }
        /// <summary>
        /// 1-2
        /// will be used with inversion (first byte is LSB)
        /// </summary>
        public ushort StartAddress
        {
            get { return _ramSelect.StartAddress; }
            set { _ramSelect.StartAddress = value; }
        }
        /// <summary>
        /// 3: Max 247
        /// </summary>
        public byte Length
        {
            get { return _ramSelect.Length; }
            set { _ramSelect.Length = value; }
        }

        /// <summary>
        /// Value-type struct: each instance owns its own copy, and the default is device 0, address
        /// 0, length 0.
        /// </summary>
        private MbusRamSelectStruct _ramSelect;

        #endregion

        #region METHODS
        /// <summary>
        /// Create with given size
        /// </summary>
        /// <param name="sizeInBytes_">Telegram size in bytes</param>
        public MbusValueRAMDataRW(int sizeInBytes_) : base(sizeInBytes_)
        {
            // RAM-DataW count must be 2 bytes > 1
            DuplicatesInListsAllowed = true;
        }

        /// <summary>
        /// Create with given MemoryBlock info (without "global switch")
        /// </summary>
        /// <param name="memBlock_"></param>
        public MbusValueRAMDataRW(MemoryBlock memBlock_)
            : this((int)memBlock_.Length)
        {
            _ramSelect.DeviceByte = 0;
            _ramSelect.StartAddress = (ushort)memBlock_.StartAddress;
            _ramSelect.Length = (byte)memBlock_.Length;
            // The block's byte array is held by reference, not copied, so later changes to the
            // block show up in RawData.
            RawData = memBlock_.MemBlock;
        }

        /// <summary>
        /// Parse DIF/DIFE and data
        /// </summary>
        /// <param name="streamReader_">Source data for parsing</param>
        public void Parse(MbusStreamReader streamReader_)
        {
            // Length detection?
            bool isOk;
            // The isOk result is not checked, so a short stream still continues parsing with
            // whatever byte came back.
            _ramSelect.DeviceByte = streamReader_.GetByte(out isOk);
            MbusRawDataR converter = new MbusRawDataR(EDataFieldType.Integer16);
            converter.Parse(streamReader_);
            if (converter.Value != null && converter.ValueType == EValueType.Integer)
            {
                // The address is set only when the converter yields an integer, otherwise the
                // earlier StartAddress is kept.
                _ramSelect.StartAddress = (UInt16)(int)converter.Value;
            }
            _ramSelect.Length = streamReader_.GetByte(out isOk);
            // 247 is the largest payload accepted; longer lengths are logged and RawData and
            // SizeInBytes are left unchanged.
            if (_ramSelect.Length <= 247)
            {
                RawData = new byte[_ramSelect.Length];
                streamReader_.Read(RawData);
                // Four header bytes (device, two address bytes, length) plus the payload; for
                // example length 16 gives a size of 20.
                SizeInBytes = 4 + _ramSelect.Length; // in bytes
            }
            else
            {
                _log.ErrorFormat("RAMSelect Length is={0}, max={1}", _ramSelect.Length, 247);
            }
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
            // The function code is written first; the returned size counts from the position saved
            // before it.
            streamWriter_.Write((byte)0x1F); // RAM data read/write
            // device
            streamWriter_.Write(_ramSelect.DeviceByte);

            MbusRawDataW converter = new MbusRawDataW(EDataFieldType.Integer16, EValueType.Integer);
            converter.Value = _ramSelect.StartAddress;
            converter.Write(streamWriter_);
            // When the length is over 247, only the code, device and address are written, so the
            // returned count is 4 rather than 4 + Length.
            if (_ramSelect.Length <= 247)
            {
                streamWriter_.Write(_ramSelect.Length); // length
                // Data / Value
                streamWriter_.Write(RawData);
                SizeInBytes = 4 + _ramSelect.Length; // in bytes
            }
            else
            {
                _log.ErrorFormat("RAMSelect Length is={0}, max={1}", _ramSelect.Length, 247);
            }

            // Measured from the stream positions, so the count still matches what was actually
            // emitted when the length check fails.
            return streamWriter_.Position - pos;
        }
        #endregion

        #region implementation of IMbusReader
        /// <summary>
        /// For scan purpose
        /// </summary>
        public string PrintHead()
        {
            string str = string.Format("DeviceByte={0}", _ramSelect.DeviceByte);
            return str;
        }
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(_ramSelect.ToString());
            sb.AppendLine("data:");
            // An unaligned start still gets an address label, since the loop prints labels only on
            // 16-byte boundaries; for example 0x013 prints "0x013:" first.
            if (_ramSelect.StartAddress % 16 != 0) // print address of
            {
                sb.AppendFormat("{0}0x{1:X3}:", System.Environment.NewLine, _ramSelect.StartAddress);
            }
            for (int i = 0; i < _ramSelect.Length; i++)
            {
                if ((_ramSelect.StartAddress + i) % 16 == 0)
                {
                    sb.AppendFormat("{0}0x{1:X3}:", System.Environment.NewLine, _ramSelect.StartAddress + i);
                }
                // This assumes RawData is at least Length long, or the index goes out of range.
                sb.AppendFormat(" {0:X2}", RawData[i]);
            }
            sb.AppendLine();
            return sb.ToString();
        }
        #endregion

        #region implementation of MbusValue
        public override string Name { get { return "RAMdata"; } }
        public override string MeasureUnit { get { return string.Empty; } }
        public override string MeasureUnitLong { get { return "RAM data"; } }
        public override MbusValue.EValueType ValueType { get { return MbusValue.EValueType.BytesSequence; } }
        public override object DataValue
        {
            get
            {   // Allways read complete!
                // The full buffer is always returned, never a slice.
                return RawData;
            }
            protected set { }
        }
        /// <summary>
        /// Implementation as IMbusReader
        /// </summary>
        public override String ToExString() { string str = ToString(); return str; }

        public override MbusConst.EOBJECT_ID Id { get { return MbusConst.EOBJECT_ID.RAMData; } }
        public override IEnumerable<MbusValue> GetList()
        {
            throw new System.NotSupportedException();
        }
        public override bool IsDataContainer { get { return false; } }
        #endregion
    }
}
