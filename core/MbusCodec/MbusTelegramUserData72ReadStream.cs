/*
 * Decodes a variable data response from a meter. Parse reads a fixed header field by field into
 * MbusTelegramUserData72HeaderStruct, converts the ident and manufacturer code, adds three virtual
 * header values to MbusValues, then parses data records through the shared dataRecordHeader until
 * they fill exactly the declared record bytes. AddToValues, GetDescriptionList and GetList then
 * expose the header fields and the collected values. Conversion problems mark the block invalid
 * without stopping Parse, but length or size mismatches throw. Writing is not supported.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using Taldetec.Api.Data;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Logging;
using Taldetec.Api.Mbus;
using Taldetec.Api.Mbus.Exception;
using Taldetec.Api.Mbus.ValuesCommon;
using Taldetec.Api.Mbus.ValuesBravovo;
using Taldetec.Api.Mbus.ValuesVirtual;

namespace Taldetec.MbusCodec
{
    /// <summary>
    /// Header layout of a variable data response, 12 bytes; the read order in FillHeaderStruct must
    /// match this order.
    /// </summary>
    internal struct MbusTelegramUserData72HeaderStruct
    {
        /// <summary>
        /// Raw BCD digits as read; for example 0x12345678 stands for ident 12345678, which Parse
        /// converts with Bcd8ToInt32.
        /// </summary>
        public uint ident; // 4 bytes (bcd8)
        public ushort manufacturerId; // 2 bytes 
        public byte version; // 1 byte
        public byte deviceType; // 1 byte
        public byte accessNumber; // 1 byte
        public byte status; // 1 byte
        public ushort signature; // 2 bytes

        /// <summary>
        /// Every field is printed raw in hex and decimal, so the decimal form of ident is the BCD
        /// word's numeric value, not the converted ident.
        /// </summary>
        public override string ToString()
        {
            string str = string.Format("(id=0x{0:X04}={0}, manu=0x{1:X02}={1}, ver=0x{2:X1}={2}, devType=0x{3:X1}={3}, acc=0x{4:X1}={4}, sts=0x{5:X1}={5}, sign=0x{6:X02}={6})", ident, manufacturerId, version, deviceType, accessNumber, status, signature);
            return str;
        }
    }

    /// <summary>
    /// Variable data response: a 12-byte header followed by data records until the declared length
    /// is used up.
    /// </summary>
    public class MbusTelegramUserData72ReadStream : MbusTelegramUserData
    {
        public const byte CI = 0x72;

        /// <summary>
        /// The logger is requested for the base type MbusTelegramUserData, not for this class.
        /// </summary>
        private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(MbusTelegramUserData));

        /// <summary>
        /// Filled by FillHeaderStruct in Parse; Version, DeviceType, AccessNumber and Status read
        /// straight from it, so on a fresh instance they are 0 until Parse reaches them.
        /// </summary>
        private MbusTelegramUserData72HeaderStruct _userData72Header;

        public MbusTelegramUserData72ReadStream(byte len_)
            : base(len_)
        {
        }

        /// <summary>
        /// Set from the BCD ident in Parse; when the conversion throws, it keeps its previous
        /// value, which is 0 on a fresh instance.
        /// </summary>
        public int Ident { get; private set; }

        public string ManufacturerId { get; protected set; }

        public ushort Signature { get; protected set; }

        public override MbusItemBase.EMbusCommand Id
        {
            get { return EMbusCommand.UserDataR1; }
        }

        public byte Version
        {
            get { return _userData72Header.version; }
        }

        public byte DeviceType
        {
            get { return _userData72Header.deviceType; }
        }

        public byte AccessNumber
        {
            get { return _userData72Header.accessNumber; }
        }

        public byte Status
        {
            get { return _userData72Header.status; }
        }

        /// <summary>
        /// Parse sets this to true when the ident cannot be converted and never sets it back to
        /// false, so it stays true if the same instance is parsed again.
        /// </summary>
        public bool InvalidIdent { get; private set; }

        /// <summary>
        /// Stops at the first end of stream and returns true then; fields after that point keep
        /// their previous values.
        /// </summary>
        private bool FillHeaderStruct(MbusStreamReader streamReader_)
        {
            bool eof;
            _userData72Header.ident = streamReader_.GetDWord(out eof);
            if (!eof)
            {
                _userData72Header.manufacturerId = streamReader_.GetWord(out eof);
            }
            if (!eof)
            {
                _userData72Header.version = streamReader_.GetByte(out eof);
            }
            if (!eof)
            {
                _userData72Header.deviceType = streamReader_.GetByte(out eof);
            }
            if (!eof)
            {
                _userData72Header.accessNumber = streamReader_.GetByte(out eof);
            }
            if (!eof)
            {
                _userData72Header.status = streamReader_.GetByte(out eof);
            }
            if (!eof)
            {
                _userData72Header.signature = streamReader_.GetWord(out eof);
            }
            return eof;
        }

        public override void Parse(MbusStreamReader streamReader_)
        {
            SetState((byte)EDataState.Reading, false);
            Type strTyp = _userData72Header.GetType();
            // Without explicit packing, the marshalled size of this struct is 12, the number of
            // bytes the header occupies.
            int size = Marshal.SizeOf(strTyp);

            if (streamReader_ == null)
            {
                throw new ArgumentNullException("streamReader_");
            }

            // A declared Length under the header size cannot hold the header and fails before
            // anything is read.
            if (Length < size)
            {
                throw new MbusWrongItemFormatLengthTooSmall();
            }

            // RawData is taken from the reader before the remaining-length check, so it is already
            // set when MbusStreamTooSmall is thrown next.
            RawData = streamReader_.RawData;
            if ((Length - size) > streamReader_.RestLength)
            {
                throw new MbusStreamTooSmall();
            }

            // Guard of 247 bytes: a record count beyond that fails before it can exceed the byte
            // range of the declared length.
            const int vifMax = byte.MaxValue - 8;
            // Record bytes after the header, for example Length 40 leaves 28 bytes for records.
            byte size2 = (byte)(Length - size);

            // The header is read field by field in struct order rather than marshalled from a
            // buffer; a true result means some field was cut off.
            bool eof = FillHeaderStruct(streamReader_);

            if (eof)
            {
                throw new MbusStreamEofFound();
            }

            try
            {
                Ident = Convertor.Bcd8ToInt32(_userData72Header.ident);
                // Int32.MaxValue is treated as the converter's marker for an unparsable ident, and
                // the block is marked invalid.
                if (Ident == Int32.MaxValue)
                {
                    SetValid(false);
                    InvalidIdent = true;
                    _log.WarnFormat("Error parsing ident in userData72Header='{0}'; id=0x{1:X04}={1}", 
                        _userData72Header, _userData72Header.ident);
                }
            }
            catch (System.Exception ex)
            {
                SetValid(false);
                InvalidIdent = true;
                _log.WarnFormat("Error parsing ident in userData72Header='{0}'; id=0x{1:X04}={1}: {2}",
                    _userData72Header, _userData72Header.ident, ex.Message);
            }

            // A bad manufacturer code leaves an empty string, which also makes Valid false.
            try
            {
                ManufacturerId = Convertor.ToManufacturerIdStr(_userData72Header.manufacturerId);
            }
            catch (ArgumentException ex)
            {
                SetValid(false);
                ManufacturerId = string.Empty;
                _log.WarnFormat("Error parsing ManufacturerId in userData72Header='{0}': {1}", _userData72Header, ex.Message);
            }
            // The signature is stored as read, with no check on its value.
            Signature = _userData72Header.signature;

            // These values are added during parsing, and AddToValues adds its own copies too, so
            // both sets appear in the lists.
            MbusValueVirtualUd72ManufacturerId virt72Ea = new MbusValueVirtualUd72ManufacturerId(ManufacturerId);
            LogInvalidValue(virt72Ea);
            MbusValues.Add(virt72Ea);

            MbusValueVirtualUd72Version virt72Ver = new MbusValueVirtualUd72Version(_userData72Header.version);
            LogInvalidValue(virt72Ver);
            MbusValues.Add(virt72Ver);

            MbusValueVirtualUd72DeviceType virt72DevType = new MbusValueVirtualUd72DeviceType(_userData72Header.deviceType);
            LogInvalidValue(virt72DevType);
            MbusValues.Add(virt72DevType);

            // size2 is 0 only when Length equals the header size exactly, a header-only response
            // with no records.
            if (size2 > 0)
            {
                int count = 0;
                // The loop ends when a record header turns out invalid or count reaches size2; an
                // invalid first header leaves count at 0, so the size check below throws
                // MbusWrongDataSize(0).
                do
                {
                    // dataRecordHeader is an inherited field reused for every record, so its
                    // Valid, data size and ByteReadCount always describe the record just parsed.
                    dataRecordHeader.Parse(streamReader_);
                    if (dataRecordHeader.Valid)
                    {
                        byte len = dataRecordHeader.GetDataSize();
                        // Records with no data bytes still create a value if they are special
                        // functions; other empty records only advance the count.
                        if (len > 0 || dataRecordHeader.IsSpecialFunctions())
                        {
                            MbusValue item = null;
                            try
                            {
                                // The reader is passed by ref, so the value is built from the
                                // stream position right after the record header.
                                item = dataRecordHeader.CreateValueObject(ref streamReader_);
                            }
                            catch (System.Exception ex)
                            {
                                _log.Error(ex);
                                // item is always null at this point, since the assignment did not
                                // complete, so an invalid placeholder is added.
                                if (item == null)
                                {
                                    item = new MbusValueInvalid();
                                }
                                else
                                {
                                    item.SetValid(false);
                                }
                            }

                            if (item != null)
                            {
                                MbuTrace.Write(item, streamReader_);
                                LogInvalidValue(item);
                                MbusValues.Add(item);
                            }
                            // count advances by ByteReadCount even when value creation failed and
                            // an invalid placeholder was added instead.
                            count += dataRecordHeader.ByteReadCount;
                            // Only records that produce a value are checked against vifMax; empty
                            // records add to count in the else branch without this check.
                            if (count > vifMax)
                            {
                                throw new MbusDataSizeTooBig();
                            }
                        }
                        else
                        {
                            count += dataRecordHeader.ByteReadCount;
                        }
                    }
                }
                while (dataRecordHeader.Valid && count < size2);

                // Records must fill exactly the declared space; overrunning or stopping short both
                // throw.
                if (count != size2)
                {
                    // For example, size2 28 with records of 10, 8 and 12 bytes ends at count 30
                    // and throws MbusWrongDataSize(30), while 10, 8 and 10 stop exactly at 28 and
                    // pass.
                    throw new MbusWrongDataSize(count);
                }
            }
            else
            {
                _log.DebugFormat("{0} Bytes received.", size2);
            }
            // Reading is marked complete only when the header and every record were parsed and the
            // record bytes matched size2.
            SetState((byte)EDataState.Reading, true);
        }

        public override long Write(MbusStreamWriter streamWriter_)
        {
            // This block is receive-only, so writing it is not supported.
            throw new NotSupportedException();
        }

        public override void AddToValues(MbusValuesList mvValuesList_)
        {
            // Adds eight header values in a fixed order before the base class adds its own.
            MbusValue mvValue = new MbusValueVirtualUd72Valid(Valid);
            mvValuesList_.Add(mvValue);

            mvValue = new MbusValueVirtualUd72Ident(Ident);
            mvValuesList_.Add(mvValue);
            // The ident value is added first and marked invalid afterwards; because the list holds
            // the same object, the mark shows in the list too.
            if (InvalidIdent)
            {
                mvValue.SetValid(false);
            }

            mvValue = new MbusValueVirtualUd72ManufacturerId(ManufacturerId);
            mvValuesList_.Add(mvValue);

            mvValue = new MbusValueVirtualUd72Signature(Signature);
            mvValuesList_.Add(mvValue);

            mvValue = new MbusValueVirtualUd72Version(Version);
            mvValuesList_.Add(mvValue);

            mvValue = new MbusValueVirtualUd72DeviceType(DeviceType);
            mvValuesList_.Add(mvValue);

            mvValue = new MbusValueVirtualUd72AccessNumber(AccessNumber);
            mvValuesList_.Add(mvValue);

            mvValue = new MbusValueVirtualUd72Status(Status);
            mvValuesList_.Add(mvValue);

            base.AddToValues(mvValuesList_);
        }

        public override IList<DescriptionItem> GetDescriptionList()
        {
            var list = new List<DescriptionItem>();

            // Header fields come first, each as a single item, followed by one item per collected
            // value.
            var item = new DescriptionItem(MbusConst.EXPORT_ID.UserData72, "This", ToString());
            list.Add(item);
            item = new DescriptionItem(MbusConst.EXPORT_ID.Valid, "Valid", Valid.ToString(), Valid);
            list.Add(item);

            item = new DescriptionItem(MbusConst.EXPORT_ID.Identity, "Ident", Ident.ToString(CultureInfo.InvariantCulture), !InvalidIdent);
            list.Add(item);

            // ManufacturerId is flagged valid only when non-empty, which matches the empty string
            // Parse leaves after a bad manufacturer code.
            item = new DescriptionItem(MbusConst.EXPORT_ID.ManufacturerId, "ManufacturerId", ManufacturerId, !string.IsNullOrEmpty(ManufacturerId));
            list.Add(item);

            item = new DescriptionItem(MbusConst.EXPORT_ID.Signature, "Signature", Signature.ToString(CultureInfo.InvariantCulture));
            list.Add(item);

            item = new DescriptionItem(MbusConst.EXPORT_ID.Version, "Version", Version);
            list.Add(item);

            item = new DescriptionItem(MbusConst.EXPORT_ID.DeviceType, "DeviceType", DeviceType);
            list.Add(item);

            item = new DescriptionItem(MbusConst.EXPORT_ID.AccessNumber, "AccessNumber", AccessNumber);
            list.Add(item);

            item = new DescriptionItem(MbusConst.EXPORT_ID.Status, "Status", Status);
            list.Add(item);

            // Iterates the values gathered in Parse, the three virtual header values first and
            // then each record value in parse order; null entries are skipped.
            foreach (MbusValue ibaValue in MbusValues.Items)
            {
                if (ibaValue != null)
                {
                    DescriptionItem itemSub;

                    if (ibaValue.IsDataContainer)
                    {
                        // A container value becomes an expandable item whose children come from
                        // its own description list.
                        itemSub = new DescriptionItem(ibaValue.Id, ibaValue.Name, ibaValue, ibaValue.Valid);
                        itemSub.Expandable = true;

                        IListDescription ild = ibaValue as IListDescription;
                        if (ild != null)
                        {
                            itemSub.Children = ild.GetDescriptionList();
                        }
                        else
                        {
                            // A container value without IListDescription aborts building the whole
                            // list with this exception.
                            throw new NotSupportedException("Data container object must implement IListDescription");
                        }
                    }
                    else
                    {
                        // Values with a storage number other than zero get bit 29 set in their
                        // export id, keeping them apart from the current value with the same id.
                        uint id = (uint)ibaValue.Id;
                        if (ibaValue.StorageNumber != 0)
                        {
                            // For example, id 0x00000105 with storage number 1 becomes 0x20000105.
                            id |= 0x20000000u;
                        }
                        itemSub = new DescriptionItem((MbusConst.EOBJECT_ID)id, ibaValue.Name, ibaValue, ibaValue.Valid, ibaValue.MeasureUnit);
                    }
                    list.Add(itemSub);
                }
            }
            return list;
        }

        public override IEnumerable<MbusValue> GetList()
        {
            // Returns the values collected during Parse, including the three virtual header values
            // added there.
            return MbusValues.Items;
        }

        public override bool IsDataContainer
        {
            get { return true; }
        }

        public override bool ContainsDescriptionHierarchy
        {
            get { return true; }
        }

        public override string ToString()
        {
            string str = string.Format("User Data 72");
            return str;
        }

        public override bool Valid
        {
            get
            {
                bool valid = true;
                // A negative Ident, an empty manufacturer or a wrong structure each make the block
                // invalid.
                if (Ident < 0 || InvalidIdent)
                {
                    valid = false;
                }

                if (string.IsNullOrEmpty(ManufacturerId))
                {
                    valid = false;
                }

                if (IsState(EDataState.WrongStructure))
                {
                    valid = false;
                }

                return valid;
            }
        }

        public override MbusItemBase.EMbusItem ItemId
        {
            get { return EMbusItem.UserData72; }
        }
    } // MbusTelegramUserData72ReadStream

    /// <summary>
    /// Three packed bytes with no padding, as marshalled.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    struct MbusShortFrameStruct
    {
        public byte startId;
        public byte CField;
        public byte AField;
    }
} // Taldetec
