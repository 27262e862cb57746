/*
 * Represents an M-Bus single-character frame, which is one byte on the wire. Parse reads that byte
 * into SingleChar, Write emits it again, and Valid accepts only the ACK or SELECT values of
 * SingleCharCommands.
 */
using Taldetec.Api.Mbus;
using System;
using System.Collections.Generic;
using Taldetec.Api.Mbus.Exception;
using Taldetec.Api.Data;

namespace Taldetec.MbusCodec
{
    public class MbusSingleChar : MbusRWItemBase
    {
        #region Properties

        public byte SingleChar { get; private set; }

        #endregion Properties

        /// <summary>
        /// Leaves SingleChar at its default until Parse fills it.
        /// </summary>
        public MbusSingleChar() : base()
        {
        }

        public MbusSingleChar(byte data_)
            : base()
        {
            SingleChar = data_;
        }

        #region Public methods

        #region IMbus

        public override void Parse(MbusStreamReader mbusStreamReader_)
        {
            // The state is set to complete only after the byte was read, so either exception below
            // leaves it incomplete.
            SetState(EMbusItemState.NOT_EXECUTED, false);

            // At least one unread byte is required; an empty reader raises MbusStreamTooSmall
            // before anything is read.
            if ((1) > mbusStreamReader_.RestLength)
            {
                throw new MbusStreamTooSmall();
            }

            bool eof;
            SingleChar = mbusStreamReader_.GetByte(out eof);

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
            long startPos = streamWriter_.Position;

            SetState(EMbusItemState.IN_PROGRESS, false);
            streamWriter_.Write(SingleChar);
            SetState(EMbusItemState.IN_PROGRESS, true);

            // Bytes written by this call: one, for the single character.
            return streamWriter_.Position - startPos;
        }

        public override string ToString()
        {
            // Formats the byte as two-digit hex with a prefix, e.g. 10 becomes "0x0A".
            string result = string.Format("0x{0:X02}", SingleChar);
            return result;
        }

        public override IList<DescriptionItem> GetDescriptionList()
        {
            // The entry's validity follows Valid, so any byte other than ACK or SELECT is listed
            // as invalid.
            DescriptionItem singleCharItem = new DescriptionItem(EMbusItem.MBUS_SINGLE_CHAR, "Single Char", ToString(), Valid);
            var result = new List<DescriptionItem>() { singleCharItem };

            return result;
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

        #region MBU_SINGLE_CHAR

        #region IMbusItemBase

        public override bool Valid
        {
            get
            {
                // Only these two command bytes count as valid; every other value is rejected.
                bool result =
                    (SingleChar == (byte)SingleCharCommands.ACK ||
                    SingleChar == (byte)SingleCharCommands.SELECT);

                return result;
            }
        }

        public override MbusItemBase.EMbusItem ItemId
        {
            get
            {
                return EMbusItem.MBUS_SINGLE_CHAR;
            }
        }

        #endregion IMbusItemBase

        #endregion MBU_SINGLE_CHAR
    }
}
