/*
 * Reads and writes an M-Bus long frame around an MbusTelegram, which holds C, A, CI and the user
 * data. Parse checks the four header bytes and lets an MbusFooter parse with the length L before
 * the telegram is read. It then parses the telegram and realigns the reader so it always ends past
 * the two footer bytes, however many bytes the telegram consumed. Write serializes the telegram
 * into a buffer first, because L and the checksum both come from its finished bytes. The field
 * properties and value lists all forward to Telegram, so they depend on it being non-null.
 */
namespace Taldetec.Protocol.Mbus
{
    using System;
    using System.Collections.Generic;
    using System.IO;

    using Taldetec.Api.Data;
    using Taldetec.Api.Mbus;
    using Taldetec.Api.Mbus.Exception;
    using Taldetec.MbusCodec;

    /// <summary>
    /// Control frame (EN 13757-2): 68h L L 68h C A CI CS 16h. C, A and CI (and the user data of a
    /// long frame) are held by the telegram; L counts the telegram bytes, CS is their sum.
    /// </summary>
    public class MbusControlFrame : MbusRWItemBase
    {
        #region fields

        private byte _startId1 = MbusConst.MBUS_FRAME_START_LONG;

        private byte _startId2 = MbusConst.MBUS_FRAME_START_LONG;

        private byte _length1;

        private byte _length2;

        /// <summary>
        /// Stays null until Parse or Write creates it, so a new frame is never Valid before one of
        /// them has run.
        /// </summary>
        private MbusFooter _footer;

        #endregion

        #region properties

        public MbusTelegram Telegram { get; protected set; }

        public byte CField
        {
            get { return Telegram.CField; }
            set { Telegram.CField = value; }
        }

        public byte AField
        {
            get { return Telegram.AField; }
            set { Telegram.AField = value; }
        }

        public byte CiField
        {
            get { return Telegram.CiField; }
            set { Telegram.CiField = value; }
        }

        public MbusTelegramUserData UserData
        {
            get { return Telegram.UserData; }
        }

        /// <summary>
        /// Both start bytes 68h, both length bytes equal, checksum and stop byte right.
        /// </summary>
        public override bool Valid
        {
            get
            {
                return _startId1 == MbusConst.MBUS_FRAME_START_LONG
                    && _startId2 == MbusConst.MBUS_FRAME_START_LONG
                    && _length1 == _length2
                    && _footer != null
                    && _footer.Valid;
            }
        }

        public override EMbusItem ItemId
        {
            get { return EMbusItem.LongFrame; }
        }

        public override bool ContainsDescriptionHierarchy
        {
            get { return Telegram.ContainsDescriptionHierarchy; }
        }

        public override bool IsDataContainer
        {
            get { return false; }
        }

        #endregion

        #region methods

        public MbusControlFrame()
        {
            // A telegram of length 3 holds just C, A and CI, so the field properties work on a
            // frame that was never parsed.
            Telegram = new MbusTelegram(3);
        }

        public override void Parse(MbusStreamReader mbusStreamReader_)
        {
            if (mbusStreamReader_ == null)
            {
                throw new ArgumentNullException("mbusStreamReader_");
            }

            SetState(EMbusItemState.NOT_EXECUTED, false);
            // Six is the smallest frame: four header bytes plus the checksum and stop byte, with
            // no telegram.
            if (mbusStreamReader_.RestLength < 6)
            {
                throw new MbusStreamTooSmall();
            }

            bool eof;
            _startId1 = mbusStreamReader_.GetByte(out eof);
            _length1 = mbusStreamReader_.GetByte(out eof);
            _length2 = mbusStreamReader_.GetByte(out eof);
            _startId2 = mbusStreamReader_.GetByte(out eof);
            // After the header, L telegram bytes and the two footer bytes must remain; with L = 3,
            // at least 5 bytes are needed. Only the first length byte is checked here, and a
            // differing second one shows up only in Valid.
            if (_length1 + 2 > mbusStreamReader_.RestLength)
            {
                throw new MbusStreamTooSmall();
            }

            _footer = new MbusFooter(_length1);
            _footer.Parse(mbusStreamReader_);
            RawData = mbusStreamReader_.RawData;

            // The user data may stop early or run on; the footer follows the L telegram bytes.
            long telegramEnd = mbusStreamReader_.Position + _length1;
            // The telegram is rebuilt with the parsed L on every Parse, so a Telegram reference
            // taken earlier keeps the old content.
            Telegram = new MbusTelegram(_length1);
            try
            {
                Telegram.Parse(mbusStreamReader_);
            }
            finally
            {
                // With L = 10, a telegram that read 8 bytes leaves rest = 2, and those two bytes
                // are skipped; one that read 12 gives rest = -2, and two bytes are reverted. This
                // runs in finally, so a failed telegram parse still leaves the reader past the
                // frame while the exception propagates.
                long rest = telegramEnd - mbusStreamReader_.Position;
                if (rest < 0)
                {
                    mbusStreamReader_.RevertRead((uint)(-rest));
                }
                for (long i = 0; i < rest; i++)
                {
                    mbusStreamReader_.GetByte(out eof);
                }
                // These two reads step over the checksum and stop byte; Valid judges them through
                // _footer, not through these reads.
                mbusStreamReader_.GetByte(out eof);
                mbusStreamReader_.GetByte(out eof);
            }

            // Reached only when no exception was thrown, so a failed parse keeps the state that
            // was set with false at the start.
            SetState(EMbusItemState.NOT_EXECUTED, true);
        }

        public override long Write(MbusStreamWriter streamWriter_)
        {
            if (streamWriter_ == null)
            {
                throw new ArgumentNullException("streamWriter_");
            }

            SetState(EMbusItemState.IN_PROGRESS, false);
            long startPos = streamWriter_.Position;

            byte[] telegramBytes;
            // The telegram is written into its own memory stream first; only from those bytes can
            // L and the checksum be known before the header is sent.
            using (MemoryStream telegramStream = new MemoryStream())
            {
                using (MbusStreamWriter telegramWriter = new MbusStreamWriter(telegramStream))
                {
                    Telegram.Write(telegramWriter);
                }
                telegramBytes = telegramStream.ToArray();
            }

            _startId1 = MbusConst.MBUS_FRAME_START_LONG;
            _startId2 = MbusConst.MBUS_FRAME_START_LONG;
            // L is a single byte, so it equals the telegram length only while that length is at
            // most 255.
            _length1 = (byte)telegramBytes.Length;
            _length2 = _length1;
            streamWriter_.Write(new byte[] { _startId1, _length1, _length2, _startId2 });
            streamWriter_.Write(telegramBytes);

            _footer = new MbusFooter(telegramBytes.Length);
            _footer.CheckSum = MbusStreamHelper.CalculateChecksum(telegramBytes);
            _footer.EndId = MbusConst.MBUS_FRAME_END;
            _footer.Write(streamWriter_);

            SetState(EMbusItemState.IN_PROGRESS, true);
            return streamWriter_.Position - startPos;
        }

        public override IList<DescriptionItem> GetDescriptionList()
        {
            return Telegram.GetDescriptionList();
        }

        public override IEnumerable<MbusValue> GetList()
        {
            return (UserData != null) ? UserData.GetList() : null;
        }

        public override string ToString()
        {
            return string.Format("Long frame C=0x{0:X2}, A=0x{1:X2}, CI=0x{2:X2}, L={3}", CField, AField, CiField, _length1);
        }

        #endregion
    }
}
