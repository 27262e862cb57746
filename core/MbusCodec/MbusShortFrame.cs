/*
 * Models a short M-Bus frame: a start byte, a C field and an A field, followed by a checksum and a
 * stop byte. Parse fills the header from a stream reader and lets an MbusFooter check the
 * checksum. Write serializes the header and has the footer append the checksum and stop byte. The
 * header struct and the footer are the state both directions share. The footer is created lazily
 * by whichever of Parse or Write runs first and is then reused. Valid combines a start byte check
 * with the footer's own verdict, and ToString turns the C field into a readable command text.
 */
using Taldetec.Api.Data;
using Taldetec.Api.Mbus;
using Taldetec.Api.Mbus.Exception;
using Taldetec.Api.Tools;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Taldetec.MbusCodec
{
    public class MbusShortFrame : MbusRWItemBase
    {
        #region Properties

        /// <summary>
        /// Clears bit 5 of the C field so a command compares equal whatever that bit holds, e.g.
        /// 0x7B becomes 0x5B.
        /// </summary>
        public virtual byte MasterCommand
        {
            get
            {
                return (byte)(_header.CField & 0xDF);   //0xDF = 1101.1111b
            }
        }
        /// <summary>
        /// Clears bits 4 and 5 of the C field so both flag bits are ignored, e.g. 0x38 becomes
        /// 0x08.
        /// </summary>
        public virtual byte SlaveCommand
        {
            get
            {
                return (byte)(_header.CField & 0xCF);   //0xCF = 1100.1111b
            }
        }

        public byte StartId
        {
            get
            {
                return _header.startId;
            }
            set
            {
                _header.startId = value;
            }
        }

        public byte CField
        {
            get
            {
                return _header.CField;
            }
            set
            {
                _header.CField = value;
            }
        }
        public byte AField
        {
            get 
            {
                return _header.AField;
            }
            set
            {
                _header.AField = value;
            }
        }

        #endregion Properties

        #region Public methods

        #region IMbus
        public override void Parse(MbusStreamReader streamReader_)
        {
            int frameStrLen = 0;

            // The state is marked incomplete first and set to complete only at the very end, so
            // any exception thrown below leaves it incomplete.
            SetState(EMbusItemState.NOT_EXECUTED, false);

            Type typeOfFrame = _header.GetType();
            // Header size in bytes comes from the marshalled layout of the header struct; a header
            // of start, C and A bytes gives 3.
            frameStrLen = Marshal.SizeOf(typeOfFrame);

            // The two extra bytes are the checksum and the stop byte, so a 3 byte header needs at
            // least 5 unread bytes.
            if ((frameStrLen + 2) > streamReader_.RestLength)
            {
                throw new MbusStreamTooSmall();
            }

            // The footer length is the header minus its start byte, i.e. the bytes the checksum
            // covers (2 for a 3 byte header). A footer left from an earlier Parse or Write is
            // reused unchanged.
            if (null == _footer)
            {
                _footer = new MbusFooter(frameStrLen - 1);
            }

            bool eof = false;
            _header.startId = streamReader_.GetByte(out eof);
            if (eof == false)
            {
                // The footer sums C and A, reads the checksum and stop byte behind them and
                // returns the reader to C.
                _footer.Parse(streamReader_);

                _header.CField = streamReader_.GetByte(out eof);
                if (eof == false)
                {
                    _header.AField = streamReader_.GetByte(out eof);

                    // These two reads only move the reader past the checksum and stop byte that
                    // the footer has already checked; their values are not kept.
                    byte cs = streamReader_.GetByte(out eof);
                    byte endId = streamReader_.GetByte(out eof);
                    SetValid(_footer.Valid);
                }
            }
            // Reaching the end of the stream ends in MbusStreamEofFound with the state still
            // incomplete.
            if (eof)
            {
                throw new MbusStreamEofFound();
            }

            SetState(EMbusItemState.NOT_EXECUTED, true);
        }

        public override long Write(MbusStreamWriter streamWriter_)
        {
            if (null == streamWriter_)
            {
                throw new ArgumentNullException("streamWriter_");
            }

            // The position before writing lets the method return just the number of bytes this
            // call added.
            long startPos = streamWriter_.Position;

            SetState(EMbusItemState.IN_PROGRESS, false);

            // The bytes come from the struct's marshalled layout, so the field order in the struct
            // is the order on the wire.
            byte[] frameHeader = Convertor.CopyStructToBytes(_header);

            streamWriter_.Write(frameHeader);

            // The checksum starts at offset 1, which leaves the start byte out of the sum.
            byte checkSum = MbusStreamHelper.CalculateChecksum(frameHeader, 1);

            //footer
            if (null == _footer)
            {
                // A length of 2 matches the C and A bytes summed above.
                _footer = new MbusFooter(2);
            }
            _footer.CheckSum = checkSum;
            _footer.EndId = MbusConst.MBUS_FRAME_END;
            _footer.Write(streamWriter_);

            SetState(EMbusItemState.IN_PROGRESS, true);

            // For a 3 byte header this is 5: the header, the checksum and the stop byte.
            return streamWriter_.Position - startPos;
        }

        public override IList<DescriptionItem> GetDescriptionList()
        {
            // Builds four flat entries: the ToString text, the validity, and C and A as two-digit
            // hex.
            var items = new List<DescriptionItem>();
            DescriptionItem filterListItem = new DescriptionItem(MbusConst.EXPORT_ID.MBUS_SHORT_THIS, "This", ToString(), true);   //Frame text representation
            items.Add(filterListItem);

            filterListItem = new DescriptionItem(MbusConst.EXPORT_ID.MBUS_SHORT_VALID, "Valid", Valid.ToString(), true);           //Frame validity
            items.Add(filterListItem);

            filterListItem = new DescriptionItem(MbusConst.EXPORT_ID.MBUS_SHORT_C_FIELD, "CField", CField.ToString("X02"), true);  //Command
            items.Add(filterListItem);

            filterListItem = new DescriptionItem(MbusConst.EXPORT_ID.MBUS_SHORT_A_FIELD, "AField", AField.ToString("X02"), true);  //Additional information
            items.Add(filterListItem);

            return items;
        }

        public override bool ContainsDescriptionHierarchy
        {
            get
            {
                return false;
            }
        }

        public override IEnumerable<MbusValue> GetList()
        {
            throw new NotSupportedException();
        }

        public override bool IsDataContainer
        {
            get
            {
                return false;
            }
        }

        #endregion IMbusItemBase

        #endregion Public methods

        /// <summary>
        /// Tests the C field in a fixed order and the first match wins: exactly 0x71, then a value
        /// with bits 0 to 6 clear (only 0x00 or 0x80), then the master commands compared under
        /// their masks. A C field matching none of these returns the default text.
        /// </summary>
        public override string ToString()
        {
            string name = "uknown";
            string txt = name;
            byte cf = CField;

            if (cf == 0x71)
            {
                name = "RSP_UD (RAS)";
                txt = name;
            }
            else if ((cf & 0x7F) == 0)     //CField == ?0000000b enable this condition
            {
                switch ((cf & 0x0f))
                {
                    case (byte)MbusFrameCommandSlave.CNF_ACK:
                        name = "CNF_ACK";
                        break;
                    case (byte)MbusFrameCommandSlave.CNF_NACK:
                        name = "CNF_NACK";
                        break;
                }

                // The ACD and DFC flags are appended whether or not a name was found by the
                // switch.
                bool acd = ((cf & (byte)MbusFrameCommandData.MASK_ACD) > 0);
                bool dfc = ((cf & (byte)MbusFrameCommandData.MASK_DFC) > 0);

                txt = string.Format("{0} acd {1} dfc {2}", name, acd, dfc);

            }
            else if ((cf & (byte)MbusFrameCommand.MASK_M_SND_NKE) == (byte)MbusFrameCommandMaster.SND_NKE)
            {
                //conn sim telegram
                bool fcb = ((cf & (byte)MbusFrameCommandData.MASK_FCB) > 0);

                // The A field is shown as the target address in two-digit hex, with the FCB bit as
                // true or false.
                txt = string.Format("SND_NKE to address 0x{0:X02}, fcb ({1})", AField, fcb);
            }
            else if ((cf & (byte)MbusFrameCommand.MASK_M_REQ_UD2) == (byte)MbusFrameCommandMaster.REQ_UD2)
            {
                //sim flow
                //conn data telegram
                bool fcb = ((cf & (byte)MbusFrameCommandData.MASK_FCB) > 0);

                txt = string.Format("REQ_UD2 to address 0x{0:X02}, fcb ({1})", AField, fcb);
            }
            else if ((cf & (byte)MbusFrameCommand.MASK_M_REQ_UD2) == (byte)MbusFrameCommandMaster.REQ_UD1)
            {
                //sim flow
                //conn data telegram
                bool fcb = ((cf & (byte)MbusFrameCommandData.MASK_FCB) > 0);

                txt = string.Format("REQ_UD1 to address 0x{0:X02}, fcb ({1})", AField, fcb);
            }

            return txt;
        }

        #region Private attributes

        /// <summary>
        /// Backing store for StartId, CField and AField, and the source of the bytes that Write
        /// emits.
        /// </summary>
        private MbusShortFrameStruct _header;
        /// <summary>
        /// Stays null until Parse or Write creates it; Valid treats a missing footer as invalid.
        /// </summary>
        private MbusFooter _footer = null;

        #endregion Private attributes

        #region MBU_COMMAND

        #region IMbusItemBase

        /// <summary>
        /// True only when the start byte equals the short-frame start constant and a footer exists
        /// and reports valid. Before any Parse or Write there is no footer, so a new frame is
        /// invalid.
        /// </summary>
        public override bool Valid
        {
            get
            {
                bool result = true;
                if (_header.startId != MbusConst.MBUS_FRAME_START_SHORT)
                {
                    result = false;
                }

                if (null == _footer || !_footer.Valid)
                {
                    result = false;
                }

                return result;
            }
        }

        public override MbusItemBase.EMbusItem ItemId
        {
            get
            {
                return EMbusItem.MBUS_HDR_SHORT;
            }
        }

        #endregion IMbusItemBase

        #endregion MBU_COMMAND
    }
}
