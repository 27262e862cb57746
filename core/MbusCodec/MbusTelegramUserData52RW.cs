/*
 * Encodes and decodes a slave-select user data block: a fixed-size struct holding a BCD
 * identification, manufacturer id, version and medium, optionally followed by a DIB and one
 * readout-selection byte. Parse reads the struct by its marshalled size and reads the DIB only
 * when Length exceeds that size. Write emits the struct, adds the DIB and selection byte only for
 * a nonzero selection, and then sets Length to the bytes added. GetDescriptionList and AddToValues
 * expose the same fields as description items and virtual values. The manufacturer string is
 * derived from the struct only in Parse.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Taldetec.Api.Data;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Mbus;
using Taldetec.Api.Mbus.Exception;
using Taldetec.Api.Mbus.Interaction;
using Taldetec.Api.Mbus.ValuesCommon;
using Taldetec.Api.Mbus.ValuesBravovo;
using Taldetec.Api.Mbus.ValuesSpecialFunctions;
using Taldetec.Api.Mbus.ValuesVirtual;
using Taldetec.Api.Tools;

namespace Taldetec.MbusCodec
{
    public class MbusTelegramUserData52RW : MbusTelegramUserData
    {
        private MbusSlaveSelectStruct _slaveSelectStruct;
        private byte _selectedBlocks;
        private string _manufacturerIdString = "";

        /// <summary>
        /// Used when decoding: the struct stays default until Parse fills it.
        /// </summary>
        public MbusTelegramUserData52RW(byte dataLength_)
            : base(dataLength_)
        {
            _manufacturerIdString = "";
        }

        /// <summary>
        /// Used when sending: base(1) is only an initial length, which Write replaces with the real
        /// byte count.
        /// </summary>
        public MbusTelegramUserData52RW(MbusSlaveSelectStruct slaveSelectStruct_, EMemoryBlock selectedBlocks_)
            : base(1)
        {
            _manufacturerIdString = "";
            _slaveSelectStruct = slaveSelectStruct_;
            _manufacturerIdString = ManufacturerId;
            // The selection is kept as a single byte, the one byte that Write emits and Parse
            // reads back.
            _selectedBlocks = (byte)selectedBlocks_;
        }

        protected string ManufacturerId
        {
            get { return _manufacturerIdString; }
        }

        public override void Parse(MbusStreamReader mbusStreamReader_)
        {
            // The reading state is set to true only at the end, so if any of the throws below
            // occurs it stays false.
            SetState((byte)EDataState.Reading, false);
            if (mbusStreamReader_ == null)
            {
                throw new ArgumentNullException("mbusStreamReader_");
            }

            Type strTyp = _slaveSelectStruct.GetType();
            // The read length is the unmanaged (marshalled) size of the struct, so the byte layout
            // must match the struct declaration.
            int size = Marshal.SizeOf(strTyp);
            byte[] buffer = new byte[size];
            int readCount = mbusStreamReader_.Read(buffer);
            // A short read throws before the struct field is replaced, so a truncated telegram
            // leaves the previous struct in place.
            if (readCount != buffer.Length)
            {
                throw new MbusDataReadError();
            }

            MbusSlaveSelectStruct slaveSelectStruct = Convertor.CopyBytesToStruct<MbusSlaveSelectStruct>(buffer);
            _slaveSelectStruct = slaveSelectStruct;

            _manufacturerIdString = Convertor.ToManufacturerIdStr(_slaveSelectStruct.manufacturerId);

            // A DIB is expected only when the declared block length is greater than the struct
            // alone.
            if (Length > size)
            {
                MbusDataInformationBlock dib = new MbusDataInformationBlock();
                dib.Parse(mbusStreamReader_);

                // A DIB of any other type is consumed, but its data is not read, and
                // _selectedBlocks keeps its earlier value.
                if (dib.DataFieldType == EDataFieldType.SelectionForReadout)
                {
                    bool eof;
                    // The eof flag is not checked, so whatever GetByte returns at the end of the
                    // stream is stored.
                    _selectedBlocks = mbusStreamReader_.GetByte(out eof);
                }
            }
            SetState((byte)EDataState.Reading, true);
        }

        public override long Write(MbusStreamWriter streamWriter_)
        {
            if (streamWriter_ == null)
            {
                throw new ArgumentNullException("streamWriter_");
            }

            long before = streamWriter_.Position;
            SetState((byte)EDataState.Writing, false);

            byte[] bufStruct = Convertor.CopyStructToBytes(_slaveSelectStruct);
            // Both lengths are truncated to bytes, but their difference still wraps to the right
            // count below 256: starting at 250 and ending at 262, the final value becomes 6 and
            // (byte)(6 - 250) gives 12.
            byte lenStart = (byte)streamWriter_.Length;
            streamWriter_.Write(bufStruct);
            // A zero selection is never written, so the block then consists of the struct bytes
            // alone; otherwise the selection follows its DIB, as Parse reads it.
            if (_selectedBlocks > 0)
            {
                MbusDataInformationBlock dib = new MbusDataInformationBlock(EDataFieldType.SelectionForReadout,
                                                                            MbusDataInformationBlock.EFunctionField.InstanteneousValue);
                dib.Write(streamWriter_);
                streamWriter_.Write(_selectedBlocks);
            }
            byte lenFinal = (byte)streamWriter_.Length;
            // After a write, Length reflects the bytes actually emitted, which is what Valid
            // checks.
            Length = (byte)(lenFinal - lenStart);
            SetState((byte)EDataState.Writing, true);
            long after = streamWriter_.Position - before;
            return after;
        }

        public override IList<DescriptionItem> GetDescriptionList()
        {
            List<DescriptionItem> list = new List<DescriptionItem>();

            DescriptionItem item = new DescriptionItem(MbusConst.EXPORT_ID.Value, "This", ToString(), true, null);
            list.Add(item);

            // The BCD conversion can throw on the stored digits. The exception is traced, and the
            // item falls back to "0" and is flagged invalid. Ident, used by AddToValues, has no
            // such guard.
            try
            {
                item = new DescriptionItem(MbusConst.EXPORT_ID.Identity, "Ident", Convertor.Bcd8ToInt32(_slaveSelectStruct.identBcd).ToString(), true);
            }
            catch (System.Exception ex)
            {
                ComTrace.Write(ex.ToString());
                item = new DescriptionItem(MbusConst.EXPORT_ID.Identity, "Ident", "0", false);
            }
            list.Add(item);

            item = new DescriptionItem(MbusConst.EXPORT_ID.ManufacturerId, "ManufacturerId", _manufacturerIdString, true);
            list.Add(item);

            item = new DescriptionItem(MbusConst.EXPORT_ID.Version, "Version", Version, true);
            list.Add(item);

            item = new DescriptionItem(MbusConst.EXPORT_ID.DeviceType, "DeviceType", DeviceType, true);
            list.Add(item);

            item = new DescriptionItem(MbusConst.EXPORT_ID.SelectionForReadout, "SelectionForReadout", _selectedBlocks, true);
            list.Add(item);

            // Valid supplies both the displayed text and the item's validity flag.
            item = new DescriptionItem(MbusConst.EXPORT_ID.Valid, "Valid", Valid.ToString(), Valid);
            list.Add(item);

            return list;
        }

        /// <summary>
        /// The device type is the struct's medium byte.
        /// </summary>
        protected byte DeviceType
        {
            get { return _slaveSelectStruct.medium; }
        }

        private byte Version
        {
            get { return _slaveSelectStruct.version; }
        }

        /// <summary>
        /// The block's own virtual values are appended in a fixed order before the base class adds
        /// its values. An exception from Ident's BCD conversion propagates from here.
        /// </summary>
        public override void AddToValues(MbusValuesList values_)
        {
            MbusValue item = new MbusValueVirtualUd72Valid(Valid);
            values_.Add(item);

            item = new MbusValueVirtualUd72Ident(Ident);
            values_.Add(item);

            item = new MbusValueVirtualUd72ManufacturerId(ManufacturerId);
            values_.Add(item);

            item = new MbusValueVirtualUd72Version(Version);
            values_.Add(item);

            item = new MbusValueVirtualUd72DeviceType(DeviceType);
            values_.Add(item);

            // This value is added even when the selection is zero, that is, when Write omitted it.
            item = new MbusValueVirtualUd52ReadoutSelection(_selectedBlocks);
            values_.Add(item);

            base.AddToValues(values_);
        }

        protected int Ident
        {
            get { return Convertor.Bcd8ToInt32(_slaveSelectStruct.identBcd); }
        }

        public override bool ContainsDescriptionHierarchy
        {
            get { return false; }
        }

        public override string ToString()
        {
            string str = string.Format("SND_UD_SS");
            return str;
        }

        public override EMbusCommand Id
        {
            get { return EMbusCommand.UserDataReq; }
        }

        /// <summary>
        /// Both constructors of this block leave Length at 1 or more unless a zero length is
        /// passed, so it reads as valid before any write.
        /// </summary>
        public override bool Valid
        {
            get { return Length >= 1; }
        }

        public override EMbusItem ItemId
        {
            get { return EMbusItem.UserData52; }
        }
    } // MbusTelegramUserData52RW
} // Taldetec
